/*
 * Implements an owner-drawn combo box. A borderless TextBoxBack child shows or edits the current
 * text, and a ZDListBox inside a ToolStripDropDown popup serves as the list. Presses on the
 * control, or on its children through the handlers hooked in OnControlAdded, toggle IsDroppedDown,
 * which sizes the list and shows the popup below or above the control. A click in the list copies
 * its index into SelectedIndex and closes the popup. SelectedIndex keeps _selectedIndex, the list
 * selection and the text box text in step, and edits flow back through _textBox_TextChanged, which
 * clears the selection when no item text matches. AdjustControls computes the rectangles that
 * OnPaint draws from, so it must run after size or font changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BaseLib.ZDCombobox;

namespace BaseLib
{
    /// <summary>
    /// Derives from ZDListControl but holds its own selection index in _selectedIndex and its items
    /// in the hosted _listBox. The item hooks near the end have empty bodies, so items are managed
    /// through Items and DataSource on the list box.
    /// </summary>
    public class ZDComboBoxBack : ZDListControl
    {
        /// <summary>
        /// Set on mouse enter. Mouse leave, mouse up and popup close clear it only when the pointer
        /// is outside the client rectangle, so moving onto the child text box keeps it set.
        /// </summary>
        private bool hovered;
        /// <summary>
        /// Set when a press opens or closes the popup; cleared on mouse up and when the popup
        /// closes.
        /// </summary>
        private bool pressed;
        private Color _borderColor = Color.White; 
        private Color _dropButtonColor = Color.White;
        private Color _backColor = Color.White; 
        private Color _color1 = Color.White;
        private Color _color2 = Color.Gainsboro;
        private Color _color3 = Color.White; 
        private Color _color4 = Color.PaleGoldenrod;
         /// <summary>
         /// AdjustControls and the Font setter leave this true, so the next OnResize reruns the
         /// layout. OnResize clears it before calling AdjustControls.
         /// </summary>
         private bool resize;
        /// <summary>
        /// Width of the popup list. IsDroppedDown, AdjustControls and design-time OnResize raise it
        /// to Width whenever it is smaller, so the list is never narrower than the control.
        /// </summary>
        private int _dropDownWidth;
        private bool _isDroppedDown;
        private ToolStripControlHost _controlHost;
        private ZDListBox _listBox;
        private ToolStripDropDown _popupControl;
        private TextBoxBack _textBox;
        private bool readOnly;
        /// <summary>
        /// The constructor copies Arc into all four corners once. OnPaint reads these radii for the
        /// border and button paths on every paint.
        /// </summary>
        private BNRadius _radius = new BNRadius();
        /// <summary>
        /// Pen width of the outer border drawn in OnPaint; setPenWidth writes it without
        /// repainting.
        /// </summary>
        public float penWidth = 1f;
        /// <summary>
        /// When false, OnMouseWheel leaves the selection alone and only calls the base handler.
        /// </summary>
        public bool IsValueChangeWithMouseWheel = true;
        public TextBoxBack textBox
        {
            get { return _textBox; }
        }

        /// <summary>
        /// Applies a colour scheme. The font colour also becomes the drop-button colour, the border
        /// takes GlobalValues.BtnBorderkColor, and the back colour reaches the text box through the
        /// BackColor setter. _listBox must already exist, which the constructor ensures.
        /// </summary>
        public void setColor(Color backColor, Color fontColor, Color borderColor)
        {
            ForeColor = fontColor;
            _dropButtonColor = fontColor;
            ColorBorder = GlobalValues.BtnBorderkColor;
            BackColor = backColor;
            _listBox.RstColor();
        }

        public void setPenWidth(float penwidth)
        {
            penWidth = penwidth;
        }
        /// <summary>
        /// 设置是否只读
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                // Only repaints here. The flag is read in OnMouseDown, which still focuses the
                // text box but never opens the popup, and in OnDroppedDown, which then skips the
                // DroppedDown event.
                readOnly = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Upper bound in pixels for the list height when the popup opens (default 200).
        /// </summary>
        public int DropDownHeight
        {
            get { return _dropDownHeight; }
            set { _dropDownHeight = value; }
        }

        public Color ColorBorder
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                Invalidate(true);
            }
        }

        public Color ColorDropButton
        {
            get
            {
                return _dropButtonColor;
            }
            set
            {
                _dropButtonColor = value;
                Invalidate(true);
            }
        }

        public Color Color1
        {
            get
            {
                return _color1;
            }
            set
            {
                _color1 = value;
                Invalidate(true);
            }
        }

        public Color Color2
        {
            get
            {
                return _color2;
            }
            set
            {
                _color2 = value;
                Invalidate(true);
            }
        }

        public Color Color3
        {
            get
            {
                return _color3;
            }
            set
            {
                _color3 = value;
                Invalidate(true);
            }
        }

        public Color Color4
        {
            get
            {
                return _color4;
            }
            set
            {
                _color4 = value;
                Invalidate(true);
            }
        }

        /// <summary>
        /// The list box's own collection; adding or removing items here changes what the popup
        /// shows and what SelectedIndex accepts as a valid index.
        /// </summary>
        public ListBox.ObjectCollection Items
        {
            get { return _listBox.Items; }
        }

        public int DropDownWidth
        {
            get { return _dropDownWidth; }
            set { _dropDownWidth = value; }
        }

        /// <summary>
        /// Stored in _maxDropDownItems (default 8). The popup height in IsDroppedDown is computed
        /// from DropDownHeight and the measured item heights.
        /// </summary>
        public int MaxDropDownItems
        {
            get { return _maxDropDownItems; }
            set { _maxDropDownItems = value; }
        }

        /// <summary>
        /// Hides the base property.
        /// </summary>
        public new object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // The list box gets the source before OnDataSourceChanged is called explicitly,
                // because that handler reads _listBox.Items to select the first item.
                _listBox.DataSource = value;
                base.DataSource = value;
                OnDataSourceChanged(EventArgs.Empty);
            }
        }

        public bool Soreted
        {
            // Forwards to the list box's Sorted flag.
            get { return _listBox.Sorted; }
            set { _listBox.Sorted = value; }
        }

        [Browsable(true)]
        [Category("Behavior")]
        [Description("Indicates whether the code or the OS will handle the drawing of elements in the list.")]
        public DrawMode DrawMode
        {
            // Forwarded to the list box. Only an owner-draw mode makes it raise the DrawItem and
            // MeasureItem events that this control relays.
            get { return _listBox.DrawMode; }
            set { _listBox.DrawMode = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set
            {
                // In DropDownList style the text box is hidden and OnPaint draws the text itself,
                // and OnMouseDown opens the list on a press anywhere. Other styles show the text
                // box for editing and open the list only from the button area.
                _dropDownStyle = value;
                if (_dropDownStyle == ComboBoxStyle.DropDownList)
                {
                    _textBox.Visible = false;
                }
                else
                {
                    _textBox.Visible = true;

                }
                Invalidate(true);
            }
        }

        /// <summary>
        /// Hides the inherited property. The colour is kept in _backColor and copied to the text
        /// box, while the base BackColor stays Transparent as set in the constructor.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
                _textBox.BackColor = value;
                Invalidate(true);
            }
        }

        public bool IsDroppedDown
        {
            get { return _isDroppedDown; }
            set
            {
                // The popup is closed only on a change from open to closed. Setting false while
                // already false just stores the value and repaints.
                if (_isDroppedDown && !value && _popupControl.IsDropDown)
                {
                    _popupControl.Close();
                }
                _isDroppedDown = value;
                if (_isDroppedDown)
                {
                    // The popup is at least as wide as the control. For example, a 120 px control
                    // with a DropDownWidth of 95 opens a 120 px list and keeps 120 as the new
                    // width.
                    if (Width > _dropDownWidth)
                    {
                        _dropDownWidth = Width;
                    }
                    _controlHost.Control.Width = _dropDownWidth;
                    if (_listBox.Items.Count > 0)
                    {
                        int _totalItemHeight = 0;
                        int _totalItemWidth = 0;

                        // Creating a Graphics makes the list box create its window handle if it
                        // has none, so the reset and measurement below run against a real control.
                        _listBox.CreateGraphics().Dispose();
                        _listBox.RstItem();
                        // GetTotalItemHeight gives the content height, and the list takes that
                        // height capped at DropDownHeight. With a cap of 200, items totalling 320
                        // px give a 200 px list and 90 px gives 90 px. _totalItemWidth stays 0, so
                        // the last branch is reached only when the total is 0 or less.
                        _totalItemHeight = _listBox.GetTotalItemHeight();

                        //自动高度
                        if (_totalItemHeight > _dropDownHeight)
                        {
                            _listBox.Height = _dropDownHeight;
                        }
                        else if (_totalItemHeight > _totalItemWidth)
                        {
                            _listBox.Height = _totalItemHeight;
                        }
                        else
                        {
                            _listBox.Height = _totalItemWidth;
                        }
                    }
                    else
                    {
                        // An empty list still gets a 15 px strip so the popup has something to
                        // show.
                        _listBox.Height = 15;
                    }

                    // The offset is relative to this control: directly below it, or above it when
                    // CalculateDropPosition finds no room underneath.
                    _popupControl.Show(this, CalculateDropPosition(), ToolStripDropDownDirection.BelowRight);
                    _listBox.Refresh();
                }
                Invalidate();
                // DroppedDown is raised only when opening, after the popup is shown and the
                // control has been invalidated.
                if (_isDroppedDown)
                {
                    OnDroppedDown(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 获取或修改圆角半径
        /// </summary>
        public BNRadius Radius
        {
            // Returns the live object, so callers change corners in place; the change shows at the
            // next repaint.
            get { return _radius; }
        }
        /// <summary>
        /// 获取或修改圆角半径
        /// </summary>
        public int arc
        {
            // Wraps the public Arc field and repaints only when the value changes. Arc sets the
            // corner radius of the dashed focus rectangle in OnPaint; it is not copied into Radius
            // again after construction.
            get { return Arc; }
            set
            {
                if (Arc != value)
                {
                    Arc = value;
                    Invalidate();
                }
            }
        }      

        /// <summary>
        /// Raised through OnDroppedDown each time the list opens, unless ReadOnly is set.
        /// </summary>
        [Category("Behavior"), Description("Occurs when IsDroppedDown changed to True.")]
        public event BNDroppedDownEventHandler DroppedDown;

        /// <summary>
        /// Raised from OnSelectedIndexChanged, from OnTextChanged on every text change, and from
        /// the SelectedIndex setter. A handler can therefore run more than once for a single user
        /// action, and it can receive null event args.
        /// </summary>
        [Category("Behavior")]
        [Description("Occurs when the SelectedIndex property changes.")]
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Relayed from the list box only for real items (Index &gt;= 0).
        /// </summary>
        [Category("Behavior"), Description("Occurs whenever a particular item/area needs to be painted.")]
        public event BNDrawItemEventHandler DrawItem;

        [Category("Behavior"), Description("Occurs whenever a particular item's height needs to be calculated.")]
        public event BNMeasureItemEventHandler MeasureItem;


        /// <summary>
        /// All field initializers run before the constructor body, so the constructor sees 4 here
        /// when it fills _radius.
        /// </summary>
        public int Arc = 4;

        public ZDComboBoxBack()
        {
            try
            {
                // User painting with double buffering and redraw on resize lets OnPaint draw the
                // whole frame itself. Transparent back colour support allows the base BackColor to
                // be set to Transparent below.
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ContainerControl, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.Selectable, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);  
                SetStyle(ControlStyles.UserMouse, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.Selectable, true);
                base.BackColor = Color.Transparent;
            
                _radius.BottomLeft = Arc;
                _radius.BottomRight = Arc;
                _radius.TopLeft = Arc;
                _radius.TopRight = Arc;
                // Default size. The later call to AdjustControls sizes the text box and rectangles
                // from these values.
                Height = 21;
                Width = 95;
                SuspendLayout();
                _textBox = new TextBoxBack();
                _textBox.BorderStyle = BorderStyle.None;
                _textBox.Location = new Point(3, 4);
                _textBox.Size = new Size(60, 13);
                _textBox.TabIndex = 0;
                _textBox.WordWrap = false;
                _textBox.Text = "";
                _textBox.Margin = new Padding(0);
                _textBox.Padding = new Padding(0);
                _textBox.TextAlign = HorizontalAlignment.Left;
                Controls.Add(_textBox);
                ResumeLayout(false);
                // Runs before _listBox exists; AdjustControls tests _listBox for null, so MinWidth
                // is set on later calls.
                AdjustControls();

                // Safe before _popupControl exists, because _isDroppedDown starts false and the
                // setter's close test stops at its first operand.
                IsDroppedDown = false;
                _listBox = new ZDListBox();

                _listBox.IntegralHeight = true;
                _listBox.BorderStyle = BorderStyle.FixedSingle;
                _listBox.SelectionMode =System.Windows.Forms. SelectionMode.One;
                // The list box lives in a popup with no parent form, so it gets its own
                // BindingContext for DataSource binding to work.
                _listBox.BindingContext = new BindingContext();
                _controlHost = new ToolStripControlHost(_listBox);
                _controlHost.Padding = new Padding(0);
                _controlHost.Margin = new Padding(0);
                // With AutoSize off, the host keeps the list width and height that IsDroppedDown
                // sets, and the popup (AutoSize on) fits itself to the host.
                _controlHost.AutoSize = false;

                _popupControl = new ToolStripDropDown();
                _popupControl.Padding = new Padding(0);
                _popupControl.Margin = new Padding(0);
                _popupControl.AutoSize = true;
                _popupControl.DropShadowEnabled = false;
                _popupControl.Items.Add(_controlHost);
                _dropDownWidth = Width;

                _listBox.MeasureItem += new MeasureItemEventHandler(_listBox_MeasureItem);
                _listBox.DrawItem += new DrawItemEventHandler(_listBox_DrawItem);
                _listBox.MouseClick += new MouseEventHandler(_listBox_MouseClick);
                _listBox.MouseMove += new MouseEventHandler(_listBox_MouseMove);
                _listBox.MouseEnter += new EventHandler(_listBox_MouseEnter);
                // Runs before the text box TextChanged handler is attached below, so it triggers
                // no matching or selection logic.
                Text = "";

                _popupControl.Closed += new ToolStripDropDownClosedEventHandler(_popupControl_Closed);
                _textBox.Resize += new EventHandler(_textBox_Resize);
                _textBox.TextChanged += new EventHandler(_textBox_TextChanged);
                _textBox.KeyUp += _textBox_KeyUp;
                _textBox.KeyDown += _textBox_KeyDown;
            }
            catch (Exception ex)
            {
                // Failures are logged and not thrown, so a control can come out of construction
                // only partly set up.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// These hide Control.KeyUp and Control.KeyDown. They are raised with the combo box as
        /// sender when keys reach the inner text box.
        /// </summary>
        public event KeyEventHandler KeyUp;
        public event KeyEventHandler KeyDown;
        private void _textBox_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Raises the inherited KeyUp for handlers attached through the base event. For
                // Tab, OnKeyUp runs again below, so those handlers see a Tab key-up twice.
                base.OnKeyUp(e);
                if (KeyUp != null)
                {
                    KeyUp(this, e);
                }
                if (e.KeyCode == Keys.Tab)
                {
                    OnKeyUp(e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _textBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (KeyDown != null)
                {
                    KeyDown(this, e);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region On方法

        protected override void OnDataSourceChanged(EventArgs e)
        {
            try
            {
                // A new source selects its first item, and the SelectedItem setter routes through
                // SelectedIndex so the text box shows it. An empty source leaves no selection.
                if (_listBox.Items.Count > 0)
                {
                    _listBox.SelectedIndex = 0;
                    SelectedItem = _listBox.Items[0];
                }
                else
                    _listBox.SelectedIndex = -1;
                base.OnDataSourceChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
                
        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            try
            {
                // Mono's list box drops its selection when DisplayMember changes; the selected
                // item is kept, as the text below reads it.
                int index = _listBox.SelectedIndex;
                _listBox.DisplayMember = DisplayMember;
                if (index >= 0 && _listBox.SelectedIndex < 0)
                    _listBox.SelectedIndex = index;
                // Refreshes the shown text from the list box so it follows the new display member.
                Text = _listBox.Text;
                base.OnDisplayMemberChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            try
            {
                // Repaints the whole control, including the disabled-text drawing in DropDownList
                // style.
                Invalidate(true);
                base.OnEnabledChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            try
            {
                // The text box draws the text in the editable styles, so it needs the same colour;
                // OnPaint uses ForeColor directly in DropDownList style.
                _textBox.ForeColor = ForeColor;

                base.OnForeColorChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFormatInfoChanged(EventArgs e)
        {
            try
            {
                // Forwarded so the list box formats its entries with the same settings as the
                // control.
                _listBox.FormatInfo = FormatInfo;
                base.OnFormatInfoChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFormatStringChanged(EventArgs e)
        {
            try
            {
                _listBox.FormatString = FormatString;
                base.OnFormatStringChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFormattingEnabledChanged(EventArgs e)
        {
            try
            {
                _listBox.FormattingEnabled = FormattingEnabled;
                base.OnFormattingEnabledChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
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
                // Flags OnResize to rerun AdjustControls, because the text box height and the
                // button and content rectangles depend on the font height.
                resize = true;
                _textBox.Font = value;
                _listBox.Font = value;
                base.Font = value;
                Invalidate(true);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            try
            {
                // Each child, in practice the text box, forwards its mouse and focus events to
                // this control, so a press on the text box opens the list and hover or focus
                // styling covers the whole control.
                e.Control.MouseDown += Control_MouseDown;
                e.Control.MouseEnter += Control_MouseEnter;
                e.Control.MouseLeave += Control_MouseLeave;
                e.Control.GotFocus += Control_GotFocus;
                e.Control.LostFocus += Control_LostFocus;
                base.OnControlAdded(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            try
            {
                hovered = true;
                Invalidate(true);
                base.OnMouseEnter(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                // Leaving onto a child that is still inside the client rectangle keeps the hover
                // state.
                if (!RectangleToScreen(ClientRectangle).Contains(MousePosition))
                {
                    hovered = false;
                    Invalidate(true);
                }
                base.OnMouseLeave(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // Focus moves to the text box even when ReadOnly, so keyboard handling and the
                // focus rectangle still work.
                _textBox.Focus();
                if (ReadOnly)
                {
                    return;
                }

                // rectBtn is in client coordinates and is compared with the screen pointer
                // position, not e.Location. When a press is forwarded from the text box, e holds
                // that child's coordinates.
                if (RectangleToScreen(rectBtn).Contains(MousePosition) || DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    pressed = true;
                    Invalidate(true);
                    if (IsDroppedDown)
                    {
                        IsDroppedDown = false;
                    }
                    else
                    {
                        IsDroppedDown = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                pressed = false;
                if (!RectangleToScreen(ClientRectangle).Contains(MousePosition))
                {
                    hovered = false;
                }
                else
                {
                    hovered = true;

                }
                Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
       
        bool onmousewheel;
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                // Guards against re-entry while changing SelectedIndex.
                if (onmousewheel)
                    return;
                onmousewheel = true;
                try
                {
                    if (IsValueChangeWithMouseWheel)
                    {
                        // Wheel down moves to the next item and stops at the last; wheel up stops at 0.
                        if (e.Delta < 0 && SelectedIndex < _listBox.Items.Count - 1)
                        {
                            SelectedIndex = SelectedIndex + 1;
                        }
                        else if (e.Delta > 0 && SelectedIndex > 0)
                        {
                            SelectedIndex = SelectedIndex - 1;
                        }
                    }
                    // The inner catch is empty, so any failure is swallowed and the flag below is
                    // always reset.
                    base.OnMouseWheel(e);
                }
                catch (Exception)
                {

                }
                onmousewheel = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
  
        protected override void OnClick(EventArgs e)
        {
            try
            {
                base.OnClick(e);
                Invalidate(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                Invalidate(true);
                base.OnGotFocus(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // ContainsFocus is still true when focus has only moved to the text box, so the
                // control repaints only when focus has left it entirely.
                if (!ContainsFocus)
                {
                    Invalidate();
                }
                base.OnLostFocus(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            try
            {
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, e);
                base.OnSelectedIndexChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        protected override void OnTextChanged(EventArgs e)
        {
            try
            { 
                // Repaints because in DropDownList style the text is drawn by OnPaint, not by the
                // hidden text box.
                Invalidate();
                // Any text change, typed or set in code, is also reported as SelectedIndexChanged.
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, e);
                base.OnTextChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnValueMemberChanged(EventArgs e)
        {
            try
            {
                // Keeps the list box's ValueMember in step with the control's.
                _listBox.ValueMember = ValueMember;
                base.OnValueMemberChanged(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The drop-down list lives in its own popup, outside the control's children, so it is
        /// released here with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // _popupControl is null if the constructor failed before creating it; in that case
            // both disposals are skipped.
            if (disposing && _popupControl != null)
            {
                _popupControl.Dispose();
                _listBox.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnResize(EventArgs e)
        {
            try
            {
                // Layout reruns only while resize is set; otherwise the control just repaints.
                if (resize)
                {
                    resize = false;
                    AdjustControls();
                    Invalidate(true);
                }
                else
                    Invalidate(true);
                // In the designer the list width follows the control width exactly, even when it
                // shrinks.
                if (DesignMode)
                {
                    _dropDownWidth = Width;                    
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        int _dropDownHeight = 200;
        int _maxDropDownItems = 8;
        /// <summary>
        /// The control's own record of the selection. It can differ from _listBox.SelectedIndex
        /// while the pointer hot-tracks items in the open list.
        /// </summary>
        int _selectedIndex = -1;
        /// <summary>
        /// Old and new index, recorded by the SelectedIndex setter to decide whether it must raise
        /// SelectedIndexChanged itself.
        /// </summary>
        int _selectedIndexold = -1;
        int _selectedIndexnew = -1;
        ComboBoxStyle _dropDownStyle = ComboBoxStyle.DropDownList;
        /// <summary>
        /// 1x1 placeholders; AdjustControls replaces both with the button strip and the content
        /// area.
        /// </summary>
        Rectangle rectBtn = new Rectangle(0, 0, 1, 1);
        Rectangle rectContent = new Rectangle(0, 0, 1, 1);
        public override string Text
        {
            // The text box is the only store of the text.
            get { return _textBox.Text; }
            set
            {
                // Setting the text box text fires _textBox_TextChanged, which clears the selection
                // when no item has this text. base.Text then takes whatever the text box holds
                // afterwards.
                _textBox.Text = value;
                base.Text = _textBox.Text;
                Invalidate(true);
            }
        }
        /// <summary>
        /// Set while OnPaint runs so a nested paint request returns at once; the catch below
        /// ensures it is cleared again.
        /// </summary>
        bool onpaintflag;
        protected override void OnPaint(PaintEventArgs e)
        {
            if (onpaintflag)
                return;
            onpaintflag = true;
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;//消除锯齿
                Rectangle conRect = rectContent;
                // Insets of 1 px at the top left and 3 px in size keep the inner paths inside the
                // border stroke.
                conRect.X += 1;
                conRect.Y += 1;
                conRect.Width -= 3;
                conRect.Height -= 3;

                GraphicsPath conPath = CreateRoundRectangle(conRect, Radius.TopLeft, Radius.TopRight, Radius.BottomRight, Radius.BottomLeft);
                Rectangle btnRect = new Rectangle();
                btnRect.X = rectBtn.X;
                btnRect.Y = rectBtn.Y;
                btnRect.Height = rectBtn.Height;
                btnRect.Width = rectBtn.Width;
                btnRect.X += 1;
                btnRect.Y += 1;
                btnRect.Width -= 3;
                btnRect.Height -= 3;
                // The button path is rounded only on its right corners, matching the outer
                // border's right side.
                GraphicsPath btnPath = CreateRoundRectangle(btnRect, 0, Radius.TopRight, Radius.BottomRight, 0);

                Rectangle borRect = rectContent;
                borRect.Width -= 1;
                borRect.Height -= 1;
                GraphicsPath borPath = CreateRoundRectangle(borRect, Radius.TopLeft, Radius.TopRight, Radius.BottomRight, Radius.BottomLeft);
                // The outer border: the content rectangle shrunk by 2 px, stroked with penWidth.
                Rectangle fColRect = rectContent;
                fColRect.Width -= 2;
                fColRect.Height -= 2;
                GraphicsPath fColPath = CreateRoundRectangle(fColRect, Radius.TopLeft, Radius.TopRight, Radius.BottomRight, Radius.BottomLeft);
                Brush fColBrush = new LinearGradientBrush(new Rectangle(fColRect.X, fColRect.Y, fColRect.Width, fColRect.Height + 1), hovered || IsDroppedDown || ContainsFocus ? Color4 : Color2, Color.Transparent, LinearGradientMode.Vertical);
                Brush bColBrush;
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    bColBrush = new LinearGradientBrush(fColPath.GetBounds(), Color.FromArgb(IsDroppedDown ? 100 : 255, Color.White), Color.FromArgb(IsDroppedDown ? 255 : 100, BackColor), LinearGradientMode.Vertical);
                }
                else
                {
                    bColBrush = new SolidBrush(BackColor);
                }
                Pen bColPen = new Pen(ColorBorder, 0);
                Pen fColPen = new Pen(fColBrush, 0);
                LinearGradientBrush btnBorBrush = new LinearGradientBrush(rectBtn, Color1, Color2, LinearGradientMode.Vertical);
                ColorBlend btnBorCB = new ColorBlend();
                btnBorCB.Colors = new Color[] { Color.Transparent, Color2, Color.Transparent };
                btnBorCB.Positions = new float[] { 0, 0.5f, 1 };
                btnBorBrush.InterpolationColors = btnBorCB;
                Pen btnBorPen = new Pen(btnBorBrush, 0);
                Brush btnFColBrush = new LinearGradientBrush(btnPath.GetBounds(), Color.FromArgb(100, IsDroppedDown ? Color2 : Color.White), Color.FromArgb(100, IsDroppedDown ? Color.White : Color2), LinearGradientMode.Vertical);
                using (Pen borderPen = new Pen(ColorBorder))
                {
                    borderPen.Width = penWidth;
                    e.Graphics.DrawPath(borderPen, fColPath);
                }

                if (Focused)
                {
                    // Dashed focus rectangle inset 2 px and stopped short of the button area, with
                    // corners of radius arc.
                    var roundPath = GlobalFunctions.GetRoundRectangle(new Rectangle(fColRect.X + 2, fColRect.Y + 2, fColRect.Width - 4 - btnRect.Width, fColRect.Height - 4), arc);
                    Pen roundPen = new Pen(ColorBorder, 0.2f);
                    roundPen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawPath(roundPen, roundPath);
                    roundPen.Dispose();
                }
                Rectangle triRect = btnRect;
                btnRect.Width -= 2;
                // Moves the origin to the button centre, so the triangle points below are relative
                // to it.
                e.Graphics.TranslateTransform(triRect.Left + triRect.Width / 2f, triRect.Top + triRect.Height / 2f);
                GraphicsPath triAngle = new GraphicsPath();
                PointF[] triPoint = new PointF[3];
                // A downward arrow 8 px wide and 10 px tall. Its widest edge is 4 px above the
                // centre and its tip 6 px below.
                triPoint[0] = new PointF(-4, -4);
                triPoint[1] = new PointF(4, -4);
                triPoint[2] = new PointF(0, 6);
                triAngle.AddLine(triPoint[0], triPoint[1]);
                triAngle.AddLine(triPoint[1], triPoint[2]);
                triAngle.CloseFigure();
                e.Graphics.RotateTransform(0);
                SolidBrush triCol = new SolidBrush(Enabled ? ColorBorder
                    : ColorBorder);
                e.Graphics.FillPath(triCol, triAngle);
                e.Graphics.ResetTransform();
                triCol.Dispose();
                triAngle.Dispose();

                // Only this style draws the text here, because the text box is hidden. The text
                // area is shifted 3 px left and widened by 15 px from the text box bounds.
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    StringFormat sf1 = new StringFormat(StringFormatFlags.NoWrap);
                    sf1.Alignment = StringAlignment.Near;
                    Rectangle txtRect = _textBox.Bounds;
                    txtRect.Offset(-3, 0);
                    txtRect.Width = txtRect.Width + 15;
                    SolidBrush textCol = new SolidBrush(ForeColor);
                    if (Enabled)
                    {
                        e.Graphics.DrawString(_textBox.Text, Font, textCol, txtRect, sf1);
                    }
                    else
                    {
                        // Disabled text is drawn in the system disabled style against BackColor.
                        ControlPaint.DrawStringDisabled(e.Graphics, _textBox.Text, Font, BackColor, txtRect, sf1);
                    }

                }

                conPath.Dispose();
                borPath.Dispose();
                fColPath.Dispose();
                btnPath.Dispose();
                bColPen.Dispose();
                fColPen.Dispose();
                btnBorPen.Dispose();
                bColBrush.Dispose();
                fColBrush.Dispose();
                btnBorBrush.Dispose();
                btnFColBrush.Dispose();


            }
            catch (Exception)
            {
            }

            // Any drawing failure was swallowed above, so the flag is always reset here.
            onpaintflag = false;
        }

        public override int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                // Rules: with no items, every value is ignored, including -1. With a DataSource,
                // -1 clears the selection without the re-entry guard. Any other value outside -1
                // to Count-1 also clears it, as does -1 without a DataSource. The text box text is
                // left unchanged when the selection is cleared.
                if (_listBox != null)
                {
                    if (_listBox.Items.Count == 0)
                        return;
                    if (DataSource != null && value == -1)
                    {
                        _listBox.SelectedIndex = -1;
                        _selectedIndex = -1;
                        _listBox.SelectedItem = null;
                        return;
                    }
                    // Writing the text below fires _textBox_TextChanged, which may call back here
                    // with -1; the guard drops such nested calls.
                    if (ondoingFlag)
                        return;
                    ondoingFlag = true;
                    try
                    {
                        if (value <= _listBox.Items.Count - 1 && value >= -1)
                        {
                            _selectedIndexold = _selectedIndex;
                            _selectedIndexnew = value;

                            _listBox.SelectedIndex = value;
                            _selectedIndex = value;
                            if (value >= 0 && _listBox.SelectedItem != null)
                            {
                                // When the text already equals the new item's text, assigning it
                                // raises no TextChanged, so the event is raised here for a real
                                // index change. Otherwise OnTextChanged raises it after the
                                // assignment.
                                if (_textBox.Text == getItemText(_listBox.SelectedItem) && _selectedIndexold != _selectedIndexnew)
                                    if (SelectedIndexChanged != null)
                                        SelectedIndexChanged(this, null);
                                _textBox.Text = getItemText(_listBox.SelectedItem);
                            }
                            else
                                _listBox.SelectedItem = null;
                        }
                        else
                        {
                            _listBox.SelectedIndex = -1;
                            _selectedIndex = -1;
                            _listBox.SelectedItem = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                    ondoingFlag = false;
                }
            }
        }

        /// <summary>
        /// Without a DisplayMember, or for string items, the item's ToString is used. Otherwise the
        /// public property named exactly DisplayMember is read, and a null value or no match gives
        /// "". A null item with no DisplayMember fails inside the try, is logged, and gives "".
        /// </summary>
        private string getItemText(Object item)
        {
            string text = "";
            try
            {
                if (string.IsNullOrEmpty(_listBox.DisplayMember)||item is string)
                {
                    text = item.ToString();
                }
                else
                {
                    foreach (var it in item.GetType().GetProperties())
                    {
                        if (it.Name == _listBox.DisplayMember)
                        {
                            text = it.GetValue(item, null) == null ? "" : it.GetValue(item, null).ToString();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return text;
        }

        public object SelectedItem
        {
            get
            {
                return _listBox.SelectedItem;
            }
            set
            {
                // The list box resolves the object to its index, or -1 when it is not in the list.
                // SelectedIndex then applies the rules of its setter and updates the text.
                _listBox.SelectedItem = value;
                SelectedIndex = _listBox.SelectedIndex;
            }
        }

        public new object SelectedValue
        {
            get
            {
                return base.SelectedValue;
            }
            set
            {
                // Passes straight through to ZDListControl.
                base.SelectedValue = value;
            }
        }

        /// <summary>
        /// Empty bodies: calls from the base class change nothing here; item data is held by
        /// _listBox.
        /// </summary>
        protected override void RefreshItem(int index)
        {

        }

        protected override void RefreshItems()
        {

        }

        protected override void SetItemCore(int index, object value)
        {

        }

        protected override void SetItemsCore(IList items)
        {

        }      

        //Control events
        private void Control_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Forwarding the child's focus loss lets OnLostFocus use ContainsFocus to decide
                // whether the whole control lost focus.
                OnLostFocus(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Control_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // The child gaining focus repaints the control as focused.
                OnGotFocus(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // OnMouseLeave checks the pointer against the whole client rectangle, so leaving
                // the text box inward keeps the hover state.
                OnMouseLeave(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                OnMouseEnter(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Control_MouseDown(object sender,MouseEventArgs e)
        {
            try
            {
                // A press on the text box is handled like a press on the control, including the
                // button hit test and the DropDownList open.
                OnMouseDown(e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _listBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Hot tracking: the item under the pointer becomes the list box selection.
                // _selectedIndex and the text change only when the item is clicked.
                for (int i = 0; i < _listBox.Items.Count; i++)
                {
                    if (_listBox.GetItemRectangle(i).Contains(_listBox.PointToClient(MousePosition)))
                    {
                        _listBox.SelectedIndex = i;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _listBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (_listBox.Items.Count == 0)
                {
                    return;
                }
                // Only a single selected item is committed.
                if (_listBox.SelectedItems.Count != 1)
                {
                    return;
                }
                // Commits the hot-tracked item through the SelectedIndex setter, which also
                // updates the text.
                SelectedIndex = _listBox.SelectedIndex;
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    Invalidate(true);
                }
                IsDroppedDown = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Skips the draw call that an empty list makes with index -1.
                if (e.Index >= 0 && DrawItem != null)
                {
                    DrawItem(this, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _listBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                if (MeasureItem != null)
                {
                    MeasureItem(this, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _popupControl_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                pressed = false;
                // The popup can also close on a click outside it; hover stays set only if the
                // pointer is still over the control.
                if (!RectangleToScreen(ClientRectangle).Contains(MousePosition))
                {
                    hovered = false;
                }
                Invalidate(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void _textBox_Resize(object sender, EventArgs e)
        {
            try
            {
                // A text box size change, for example after a font change, recomputes the button
                // and content rectangles.
                AdjustControls();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Re-entry guard for the SelectedIndex setter, shared with the text box handler below
        /// because each can trigger the other.
        /// </summary>
        bool ondoingFlag=false;
        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_listBox.Items == null)
                {
                    return;
                }

                bool changed = false;
                if (DropDownStyle == ComboBoxStyle.DropDown)
                {
                    // Trailing and leading spaces are removed. If trimming changed the text, this
                    // assignment runs the handler again with the trimmed text, so OnTextChanged
                    // runs for both passes.
                    Text = Text.Trim();
                }
                // Exact, case-sensitive match against each item's display text. Without a match
                // the selection is cleared, but the typed text stays.
                foreach (object item in _listBox.Items)
                {
                    if (getItemText(item) == Text)
                    {
                        changed = true;
                        break;
                    }
                }
                if (!changed)
                {
                    SelectedIndex = -1;
                }              
                OnTextChanged(e);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 按文本选中匹配项；无匹配项时直接设置文本并清除选中
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            try
            {
                if (_listBox.Items == null)
                {
                    Text = text;
                    return;
                }
                // The first exact match wins. For example, items "A", "B", "B" with text "B"
                // select index 1.
                for (int i = 0; i < _listBox.Items.Count; i++)
                {
                    if (getItemText(_listBox.Items[i]) == text)
                    {
                        SelectedIndex = i;
                        return;
                    }

                }
                // With no matching item the text is set first; clearing the selection afterwards
                // does not touch the text.
                Text = text;
                SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void AdjustControls()
        {
            try
            {
                SuspendLayout();
                resize = true;
                _textBox.Top = 4;
                _textBox.Left = 5;
                // Measuring a single wide glyph in the current font gives the line height, and the
                // text box gets 4 px more than that.
                SizeF sf = _textBox.CreateGraphics().MeasureString("国", Font);
                _textBox.Height = (int)Math.Ceiling(sf.Height) + 4;
                _textBox.Top = (Height - _textBox.Height) / 2;
                // For example, a glyph 16.2 px high gives a 21 px text box. In a 29 px control its
                // Top is (29-21)/2 = 4, and rectBtn becomes an 18 px strip at the right edge, 21+8
                // = 29 px high. rectContent uses the same height, so an odd leftover loses one
                // pixel to integer division.
                rectBtn = new Rectangle(ClientRectangle.Width - 18, ClientRectangle.Top,18, _textBox.Height+ _textBox.Top * 2);
                _textBox.Width = Width - 25;
                rectContent = new Rectangle (ClientRectangle.Left,ClientRectangle.Top,ClientRectangle.Width,_textBox.Height+ _textBox.Top * 2);
                if (DropDownWidth < Width)
                {
                    DropDownWidth=Width;
                }
                if (_listBox != null)
                {
                    // The list box is told the control width as its minimum.
                    _listBox.MinWidth=Width;
                }
                ResumeLayout();
                Invalidate(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Places the popup below the control unless the control's screen top, plus its height and
        /// the host height, passes the primary screen's working-area height. For example, a top of
        /// 900, height 21 and host 200 give 1121, which is more than 1040, so Y becomes -207 and
        /// the popup opens above.
        /// </summary>
        private Point CalculateDropPosition()
        {
            var _result = new Point(0, Height);
            try
            {
                if (PointToScreen(new Point(0, 0)).Y + Height + _controlHost.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    _result.Y = -_controlHost.Height - 7;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return _result;
        }
        /// <summary>
        /// Same test with the heights supplied. The returned Y starts at myHeight, while the test
        /// still uses the control's own Height.
        /// </summary>
        private Point CalculateDropPosition(int myHeight, int controlHostHeight)
        {
            var _result = new Point(0, myHeight);
            try
            {
                if (PointToScreen(new Point(0, 0)).Y + Height + controlHostHeight > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    _result.Y = -controlHostHeight-7;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return _result;
        }

        public virtual void OnDroppedDown(object sender, EventArgs e)
        {
            try
            {
                // While ReadOnly the event is not raised.
                if (DroppedDown != null && !ReadOnly)
                {
                    DroppedDown(this, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds a closed path clockwise from the top left, one corner radius at a time. A radius
        /// of 0 skips that arc, so the adjoining lines meet in a square corner. For a 100x20
        /// rectangle with radius 4, the top-left arc fills an 8x8 box at the origin, sweeping from
        /// 180 to 270 degrees, and the top edge runs from x 4 to 96. The caller owns and disposes
        /// the path.
        /// </summary>
        public static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int topLeftRadius, int topRightRadius, int bottomRightRadius, int bottomLeftRadius)
        {
            GraphicsPath result = new GraphicsPath();
            try
            {
                int left = rectangle.Left;
                int top = rectangle.Top;
                int width = rectangle.Width;
                int height = rectangle.Height;

                if (topLeftRadius > 0)
                    result.AddArc(left, top, topLeftRadius * 2, topLeftRadius * 2, 180, 90);

                result.AddLine(left + topLeftRadius, top, left + width - topRightRadius, top);  // 上横线

                if (topRightRadius > 0)
                    result.AddArc(left + width - topRightRadius * 2, top, topRightRadius * 2, topRightRadius * 2, 270, 90);

                result.AddLine(left + width, top + topRightRadius, left + width, top + height - bottomRightRadius); //right

                if (bottomRightRadius > 0)
                    result.AddArc(left + width - bottomRightRadius * 2, top + height - bottomRightRadius * 2, bottomRightRadius * 2, bottomRightRadius * 2, 0, 90);

                result.AddLine(left + width - bottomRightRadius, top + height, left + bottomLeftRadius, top + height);

                if (bottomLeftRadius > 0)
                    result.AddArc(left, top + height - bottomLeftRadius * 2, bottomLeftRadius * 2, bottomLeftRadius * 2, 90, 90);

                result.AddLine(left, top + height - bottomLeftRadius, left, top + topLeftRadius);

                result.CloseFigure();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return result;
        }

        private void _listBox_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the list while the pointer is over it directs keyboard input to the list.
            _listBox.Focus();
        }

      

    }
}
