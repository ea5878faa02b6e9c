// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.Repository: the settings of each
// editor), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle { SpinButtons, TouchUI }

    /// <summary>The settings of an editor; the editor that owns them applies each change.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            // Only Appearance is wired to PropertiesChanged in this stub, so changes to
            // AppearanceDisabled and to auto-properties such as AutoHeight, AllowFocused or
            // NullText reach no owning editor, while DevExpress repository items refresh the
            // editors that use them when such settings change.
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }
        internal event EventHandler PropertiesChanged;
        internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        bool readOnly;
        BorderStyles borderStyle;
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string NullText { get; set; } = "";
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ContextMenu ContextMenu { get; set; }
        public object Tag { get; set; }
        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }
        public virtual void ForceInitialize() { OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;
        CharacterCasing characterCasing;
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.ListChanged += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); Buttons.Default = Buttons[0]; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public bool AutoComplete { get; set; } = true;
        public event EventHandler Popup;
        internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool UseDropDownRowsAsMaxCount { get; set; }
        public Padding ItemPadding { get; set; }
    }

    /// <summary>The list of a lookup editor: rows of a data source, shown by one member and valued by another.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public PopupFilterMode PopupFilterMode { get; set; }
        /// <summary>True: typed text that names no row becomes the value.</summary>
        public DefaultBoolean AcceptEditorTextAsNewValue { get; set; } = DefaultBoolean.Default;

        /// <summary>The rows of the data source, in order.</summary>
        internal IList GetRows()
        {
            object src = dataSource;
            if (src is IListSource ls) src = ls.GetList();
            if (src is IList list) return list;
            var rows = new ArrayList();
            if (src is IEnumerable e) foreach (var o in e) rows.Add(o);
            return rows;
        }

        internal static object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            if (pd != null) return pd.GetValue(row);
            var f = row.GetType().GetField(member);
            return f != null ? f.GetValue(row) : null;
        }

        public object GetValue(object row) { return GetMemberValue(row, valueMember); }
        public string GetDisplayText(object row) { return Convert.ToString(GetMemberValue(row, displayMember)); }

        /// <summary>Index of the row whose value member equals the value, or -1.</summary>
        internal int GetIndexByKeyValue(object value)
        {
            if (value == null) return -1;
            IList rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
            {
                object v = GetValue(rows[i]);
                if (Equals(v, value) || (v != null && v.ToString() == value.ToString())) return i;
            }
            return -1;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns.ListChanged += (s, e) => OnPropertiesChanged(); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool UseDropDownRowsAsMaxCount { get; set; }
        public int DropDownItemHeight { get; set; }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public XtraGrid.Views.Grid.GridView View { get; set; } = new XtraGrid.Views.Grid.GridView();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { Buttons.Add(new EditorButton()); Buttons.Default = Buttons[0]; }
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1m;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public int SpinButtonIndex { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public TimeEditStyle TimeEditStyle { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        bool autoWidth;
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get { return autoWidth; } set { autoWidth = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        RadioGroupItemsLayout itemsLayout;
        public RepositoryItemRadioGroup() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioGroupItemsLayout ItemsLayout { get { return itemsLayout; } set { itemsLayout = value; OnPropertiesChanged(); } }
        public RadioItemHorzAlignment ItemHorzAlignment { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public int Columns { get; set; }
        public int ColumnIndent { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureBoxSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public Color LinkColor { get; set; }
    }

    /// <summary>Editors kept by a grid for its columns.</summary>
    public class RepositoryItemCollection : NotifyList<RepositoryItem> { }
}
