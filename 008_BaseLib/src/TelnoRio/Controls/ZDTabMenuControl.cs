/*
 * Runs a horizontal tab strip built from Labels docked left inside a fill panel, with a
 * right-docked strip holding "<" and ">" labels for scrolling. Tab labels live in a pool: Init
 * grows the pool through Add and attaches a given number of pooled labels, while AddTabPage
 * registers labels from the caller. Clicking a label sets SelectedTabPage, which recolors the old
 * and new selection from MenuControlColorTable and raises OnSelectedPageChanged. Label widths are
 * recomputed whenever text changes and summed into baseWidth, which decides whether the scroll
 * strip is shown. Scrolling hides or reshows whole items instead of moving them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDTabMenuControl : ZDBaseUserControl
    {
        /// <summary>
        /// Labels currently shown as tabs, kept in left-to-right screen order; every index returned
        /// or accepted by this control refers to this list.
        /// </summary>
        public List<Control> Items = new List<Control>();
        /// <summary>
        /// Every label ever created or registered. It is never shrunk, so Init can reuse labels it
        /// detached earlier, and RefreshStyle recolors labels that are not currently in Items.
        /// </summary>
        private List<Control> controlPool = new List<Control>();
        /// <summary>
        /// Sum of the widths in Items, compared with the control's Width to decide whether the
        /// scroll buttons appear.
        /// </summary>
        private int baseWidth;
        /// <summary>
        /// Null until the first selection.
        /// </summary>
        private Control selectedItem = null;

        private System.ComponentModel.IContainer components = null;
        private Panel panel_container;
        private Panel panel_button;
        private Label button_right;
        private Label button_left;

        public MenuControlColorTable MenuControlColorTable { get; set; }

        public event EventHandler OnSelectedPageChanged;

        public event MouseEventHandler OnItemMouseClick;

        public ZDTabMenuControl()
        {
            InitializeComponent();
            this.MenuControlColorTable = new MenuControlColorTable();
            // Wheel up scrolls one item left and wheel down scrolls one item right.
            panel_container.MouseWheel += Panel_container_MouseWheel;
        }

        /// <summary>
        /// 根据name获取控件，不存在则返回null
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Control this[string key]
        {
            get
            {
                // An unknown key gives -1, which the range check turns into null.
                var index = this.IndexOfKey(key);
                if (index < 0 || index >= this.Items.Count)
                {
                    return null;
                }
                return this.Items[index];
            }
        }

        /// <summary>
        /// Prepares a pooled label the same way AddTabPage does, but without an image. It is not
        /// attached to the panel or to Items; Init does that.
        /// </summary>
        private void Add()
        {
            try
            {
                var lbl = new Label();
                lbl.Font = ZDFontConfig.FontDefault.Font9;
                lbl.TextChanged += Label_TextChanged;
                lbl.AutoSize = false;
                lbl.Dock = DockStyle.Left;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.ImageAlign = ContentAlignment.MiddleRight;
                lbl.Click += Label_Click;
                lbl.MouseEnter += Label_MouseEnter;
                lbl.MouseLeave += Label_MouseLeave;
                lbl.MouseClick += Label_MouseClick;
                controlPool.Add(lbl);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        public void AddTabPage(Label ctrl)
        {
            try
            {
                // Registering a label that is already pooled returns at once, so its handlers are
                // never subscribed twice.
                if (controlPool.Contains(ctrl))
                {
                    return;
                }
                ctrl.TextChanged += Label_TextChanged;
                ctrl.AutoSize = false;
                ctrl.Dock = DockStyle.Left;
                ctrl.TextAlign = ContentAlignment.MiddleCenter;
                // The image makes Label_TextChanged reserve extra width for the arrow.
                ctrl.Image = SystemImageConfig.GetObject("arrow_down");
                ctrl.ImageAlign = ContentAlignment.MiddleRight;
                ctrl.Click += Label_Click;
                ctrl.MouseEnter += Label_MouseEnter;
                ctrl.MouseLeave += Label_MouseLeave;
                ctrl.MouseClick += Label_MouseClick;

                controlPool.Add(ctrl);
                panel_container.Controls.Add(ctrl);
                // Index 0 puts the label at the front of the z-order. Left docking lays it out
                // after its siblings, at the right end, which matches appending it to Items.
                panel_container.Controls.SetChildIndex(ctrl, 0);
                Items.Add(ctrl);

                // Setting the properties above did not change Text, so the sizing handler is
                // called directly, and then the scroll-button check runs with the new total.
                Label_TextChanged(ctrl, null);
                this.panel_container_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var ctrl = sender as Control;
                // The selected item keeps its selection colors while hovered.
                if (this.selectedItem == ctrl)
                {
                    return;
                }
                ctrl.BackColor = this.MenuControlColorTable.ItemBackColor;
                ctrl.ForeColor = this.MenuControlColorTable.ItemForeColor;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void Label_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var ctrl = sender as Control;
                if (this.selectedItem == ctrl)
                {
                    return;
                }
                ctrl.BackColor = this.MenuControlColorTable.ItemMouseEnterBackColor;
                ctrl.ForeColor = this.MenuControlColorTable.ItemMouseEnterForeColor;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 当Text属性改变时更新控件的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var lbl = sender as Label;
                // Width is the measured text plus 20 px padding, plus image width and 10 px when
                // an image is set; e.g. text 40 px with a 16 px arrow gives 40+20+16+10 = 86.
                lbl.Width = (lbl.Text.GetFontWidth(lbl.Font) + 20);
                if (lbl.Image != null)
                {
                    lbl.Width += (lbl.Image.Width + 10);
                }
                // Only labels in Items count, so a pooled label that is not shown adds nothing.
                this.baseWidth = this.Items.Sum(x => x.Width);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            try
            {
                // Assigning the current selection again is a no-op in the setter.
                this.SelectedTabPage = sender as Control;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // WinForms raises Click before MouseClick, so SelectedTabPage already holds the
                // clicked label. Handlers receive this control as sender, not the label.
                if(OnItemMouseClick != null)
                {
                    this.OnItemMouseClick(this, e);
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private void Panel_container_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // A positive Delta is the wheel turned away from the user.
                if (e.Delta > 0)
                {
                    this.button_left_Click(null, null);
                }
                else
                {
                    this.button_right_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 根据指定的容量来初始化控件
        /// </summary>
        /// <param name="capacity"></param>
        public void Init(int capacity)
        {
            // First fills the pool up to capacity, then attaches or detaches pooled labels so the
            // panel holds capacity of them. For example, an empty control with capacity 3 attaches
            // pool[0..2]. Because each is appended to the panel, the last one docks leftmost, and
            // Insert(0) yields Items = [pool[2], pool[1], pool[0]], matching the screen. Shrinking
            // from 5 to 3 removes pool[3] and pool[4] from both the panel and Items, and they stay
            // pooled for reuse. With capacity 0, Items[0] throws and the empty catch ends Init
            // with the selection unchanged.
            try
            {
                for (var i = this.controlPool.Count; i < capacity; i++)
                {
                    this.Add();
                }

                if (capacity > this.panel_container.Controls.Count)
                {
                    for (var i = this.panel_container.Controls.Count; i < capacity; i++)
                    {
                        var ctrl = this.controlPool[i];
                        ctrl.Visible = true;
                        this.panel_container.Controls.Add(ctrl);
                        this.Items.Insert(0, this.controlPool[i]);
                    }
                }
                else
                {
                    for (int i = this.panel_container.Controls.Count, j = capacity; j < i; j++)
                    {
                        var ctrl = this.controlPool[j];
                        this.panel_container.Controls.Remove(ctrl);
                        this.Items.Remove(ctrl);
                    }
                }

                //选中第一个并更新维度
                this.baseWidth = this.Items.Sum(x => x.Width);
                this.panel_container_SizeChanged(null, null);
                this.SelectedTabPage = this.Items[0];
            }
            catch (Exception)
            {
            }
        }

        public int IndexOfKey(string key)
        {
            try
            {
                // Name matching is exact and case-sensitive. The first label with that Name wins.
                var ctrl = this.Items.FirstOrDefault(x => x.Name == key);
                if (ctrl == null)
                {
                    return -1;
                }
                else
                {
                    return this.Items.IndexOf(ctrl);
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            return -1;
        }

        /// <summary>
        /// 如果存在name为指定key的控件则返回true，否则返回false
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(string key)
        {
            return this.IndexOfKey(key) != -1;
        }

        /// <summary>
        /// Tries Name first, then compares each item's Tag string. The loop casts every item to
        /// Label, so a non-Label in Items throws, and the catch makes the result -1.
        /// </summary>
        public int IndexOfNameOrTag(string key)
        {
            try
            {
                var index = this.IndexOfKey(key);
                if (index == -1)
                {
                    //匹配条件
                    foreach (Label item in this.Items)
                    {
                        if (item.Tag != null && item.Tag.ToString() == key)
                        {
                            return this.Items.IndexOf(item);
                        }
                    }
                }
                return index;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            return -1;
        }

        /// <summary>
        /// 选中name或tag为指定key的控件
        /// </summary>
        /// <param name="key"></param>
        public void SelectByNameOrTag(string key)
        {
            try
            {
                if (key.IsNull())
                {
                    return;
                }
                var index = this.IndexOfNameOrTag(key);
                if (index != -1)
                {
                    this.SelectedTabPageIndex = index;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 被选中的控件
        /// </summary>
        public Control SelectedTabPage
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                // Reselecting the same item neither restyles nor raises the event. SetStyle
                // ignores null, which covers the first selection and a null assignment. The event
                // is raised with null EventArgs.
                if (this.selectedItem == value)
                {
                    return;
                }
                this.SetStyle(this.selectedItem, this.MenuControlColorTable.ItemForeColor, this.MenuControlColorTable.ItemBackColor);//设置为默认样式
                this.selectedItem = value;
                this.SetStyle(this.selectedItem, this.MenuControlColorTable.ItemSelectForeColor, this.MenuControlColorTable.ItemSelectBackColor);//设置为选中样式
                if (this.OnSelectedPageChanged != null)
                {
                    this.OnSelectedPageChanged(this, null);
                }
            }
        }

        /// <summary>
        /// 设置或获取选中的页的index
        /// </summary>
        public int SelectedTabPageIndex
        {
            get
            {
                // Gives -1 when nothing is selected or when the selected label is no longer in
                // Items.
                return this.Items.IndexOf(this.selectedItem);
            }
            set
            {
                // Out-of-range values are ignored silently, and the selection stays as it was.
                if (value < 0 || value >= this.Items.Count)
                {
                    return;
                }
                //选中当前节点
                this.SelectedTabPage = this.Items[value];
            }
        }

        /// <summary>
        /// Null is skipped so that callers can pass selectedItem before anything is selected.
        /// </summary>
        private void SetStyle(Control ctrl, Color foreColor, Color backColor)
        {
            if (ctrl == null)
            {
                return;
            }
            ctrl.ForeColor = foreColor;
            ctrl.BackColor = backColor;
        }


        /// <summary>
        /// Copies the global theme colors into the current table instance, changing it in place
        /// even if a caller supplied it. Without arguments, C# overload resolution picks the
        /// private parameterless RefreshStyle, so this call does not recurse.
        /// </summary>
        public override void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.MenuControlColorTable.BackColor = GlobalValues.SystemColorConfig.TabBackColor;
                this.MenuControlColorTable.ItemBackColor = GlobalValues.SystemColorConfig.TabBackColor;
                this.MenuControlColorTable.ItemForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                this.MenuControlColorTable.ItemMouseEnterBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                this.MenuControlColorTable.ItemMouseEnterForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                this.MenuControlColorTable.ItemSelectBackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
                this.MenuControlColorTable.ItemSelectForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                this.RefreshStyle();
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// A null table is ignored. The table is stored by reference, so later changes to it take
        /// effect on the next refresh.
        /// </summary>
        public void RefreshStyle(MenuControlColorTable colorTable)
        {
            try
            {
                if (colorTable == null)
                {
                    return;
                }
                this.MenuControlColorTable = colorTable;
                this.RefreshStyle();
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Resets every pooled label to default colors first and then repaints the selection, so
        /// the selection colors win. The arrow check applies to the last label in the pool, not in
        /// Items.
        /// </summary>
        private void RefreshStyle()
        {
            try
            {
                this.BackColor = this.MenuControlColorTable.BackColor;
                foreach (Control ctrl in this.controlPool)
                {
                    ctrl.BackColor = this.MenuControlColorTable.ItemBackColor;
                    ctrl.ForeColor = this.MenuControlColorTable.ItemForeColor;
                }
                //重新设置选中面板的背影色与前景色
                if (selectedItem != null)
                {
                    selectedItem.BackColor = this.MenuControlColorTable.ItemSelectBackColor;
                    selectedItem.ForeColor = this.MenuControlColorTable.ItemSelectForeColor;
                }
                //最后一项为板块或股指期货时显示下拉箭头
                if (this.controlPool.Count > 0)
                {
                    var ctrl = this.controlPool.LastOrDefault() as Label;
                    if (ctrl.Tag != null && (ctrl.Tag.ToString() == GlobalValues.plateTabPageTagValue || ctrl.Tag.ToString() == "stockFuture"))
                    {
                        ctrl.Image = SystemImageConfig.GetObject("arrow_down");
                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 获取页头菜单的宽度
        /// </summary>
        public int TabHeadWidth
        {
            // Returns the width cached at the last text change, AddTabPage or Init, not a fresh
            // sum.
            get
            {
                try
                {
                    return this.baseWidth;
                }
                catch (Exception ex)
                {
                    ex.logException();
                    return 0;
                }
            }
        }

        /// <summary>
        /// Compares the total tab width with the whole control's Width, not the panel's; e.g. tabs
        /// summing to 700 px in a 660 px control show the buttons. Besides the panel's SizeChanged,
        /// AddTabPage and Init call it directly.
        /// </summary>
        private void panel_container_SizeChanged(object sender, EventArgs e)
        {
            if (this.baseWidth > this.Width)
            {
                this.panel_button.Visible = true;
            }
            else
            {
                this.panel_button.Visible = false;
            }
        }

        public void RefreshBtn()
        {
        }

        /// <summary>
        /// Right scrolling hides items from the front, so the last hidden item is the one just left
        /// of the first visible one; e.g. with A and B hidden among A,B,C,D, B is shown again.
        /// Scrolling stops once Items[0] is visible.
        /// </summary>
        private void button_left_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Items[0] == this.Items.FirstOrDefault(x => x.Visible))
                {
                    return;
                }

                this.Items.LastOrDefault(x => !x.Visible).Visible = true;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Scrolling stops once the last item's Left lies inside the panel. Otherwise the first
        /// visible item is hidden, and left docking shifts the rest over. ResumeLayout sits in
        /// finally so that the early return and exceptions still resume layout; with Items empty,
        /// lastItem is null and the resulting exception is caught.
        /// </summary>
        private void button_right_Click(object sender, EventArgs e)
        {
            try
            {
                this.SuspendLayout();
                var lastItem = Items.LastOrDefault();
                if (lastItem.Left < this.panel_container.Width)
                {
                    return;
                }
                this.Items.FirstOrDefault(x => x.Visible).Visible = false;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel_container is added before panel_button. Docking handles the higher child index
        /// first, so the 25 px right strip claims its space before the fill panel takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_container = new Panel();
            this.panel_button = new Panel();
            this.button_right = new Label();
            this.button_left = new Label();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_container
            // 
            this.panel_container.Dock = DockStyle.Fill;
            this.panel_container.Location = new Point(0, 0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new Size(635, 51);
            this.panel_container.TabIndex = 0;
            this.panel_container.SizeChanged += new EventHandler(this.panel_container_SizeChanged);
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.button_right);
            this.panel_button.Controls.Add(this.button_left);
            this.panel_button.Dock = DockStyle.Right;
            this.panel_button.Location = new Point(635, 0);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new Size(25, 51);
            this.panel_button.TabIndex = 1;
            // 
            // button_right
            // 
            this.button_right.Dock = DockStyle.Right;
            this.button_right.Location = new Point(13, 0);
            this.button_right.Name = "button_right";
            this.button_right.Size = new Size(12, 51);
            this.button_right.TabIndex = 1;
            this.button_right.Text = ">";
            this.button_right.TextAlign = ContentAlignment.MiddleRight;
            this.button_right.Click += new EventHandler(this.button_right_Click);
            // 
            // button_left
            // 
            this.button_left.Dock = DockStyle.Left;
            this.button_left.Location = new Point(0, 0);
            this.button_left.Name = "button_left";
            this.button_left.Size = new Size(12, 51);
            this.button_left.TabIndex = 0;
            this.button_left.Text = "<";
            this.button_left.TextAlign = ContentAlignment.MiddleLeft;
            this.button_left.Click += new EventHandler(this.button_left_Click);
            // 
            // ZDTabMenuControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_container);
            this.Controls.Add(this.panel_button);
            this.Name = "ZDTabMenuControl";
            this.Size = new Size(660, 51);
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
