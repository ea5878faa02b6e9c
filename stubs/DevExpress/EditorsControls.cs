// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.Controls and .Mask), an outside
// library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// This stub lists only some of the predefined button kinds, while DevExpress also defines
    /// others such as OK, Undo, Search and Clear, so the numeric values here need not match the
    /// library's.
    /// </summary>
    public enum ButtonPredefines { Glyph, Combo, DropDown, Ellipsis, Close, Delete, Plus, Minus, Down }
    public enum BorderStyles { Default, NoBorder, Simple, HotFlat, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    /// <summary>
    /// Only OnlyInPopup exists in this stub, while the DevExpress enum also has the AutoComplete,
    /// AutoFilter and AutoSearch modes.
    /// </summary>
    public enum SearchMode { OnlyInPopup }

    /// <summary>A button shown at the right of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Width { get; set; } = -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; } = "";
        public Image Image { get; set; }
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyList<T> : System.Collections.ObjectModel.Collection<T>
    {
        bool batch;
        public event EventHandler ListChanged;
        private protected void OnListChanged() { if (!batch) ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnListChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnListChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnListChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnListChanged(); }
        public void AddRange(T[] items) { AddRange((IEnumerable)items); }
        public void AddRange(IEnumerable items)
        {
            batch = true;
            try { foreach (T i in items) Add(i); }
            finally { batch = false; }
            OnListChanged();
        }
    }

    /// <summary>The buttons of an editor. The editor's own default button gives way to the first button added.</summary>
    public class EditorButtonCollection : NotifyList<EditorButton>
    {
        internal EditorButton Default;
        protected override void InsertItem(int index, EditorButton item)
        {
            if (Default != null && Count == 1 && this[0] == Default) { Items.Clear(); index = 0; }
            Default = null;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A column of a lookup editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public string FormatString { get; set; } = "";
        public Utils.FormatType FormatType { get; set; }
        public Utils.HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyList<LookUpColumnInfo> { }

    /// <summary>One choice of a radio group: its value and its text.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public object Value { get; set; }
        string description;
        internal event EventHandler DescriptionChanged;
        public string Description { get { return description; } set { description = value; DescriptionChanged?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        protected override void InsertItem(int index, RadioGroupItem item) { item.DescriptionChanged += (s, e) => OnListChanged(); base.InsertItem(index, item); }
        internal int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : NotifyList<object>
    {
        public new int Add(object item) { base.Add(item); return Count - 1; }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue) { NewValue = newValue; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, Numeric }
    public enum AutoCompleteType { Default }

    /// <summary>The mask of a text editor. A numeric mask lets only numbers be typed; the rest is kept.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
}
