using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 带向左、向右滚动按钮的控件
    /// </summary>
    public partial class ZDScrollPanelControl : ZDBaseUserControl
    {



        public ZDScrollPanelControl()
        {
            InitializeComponent();
            this.MenuControlColorTable = new MenuControlColorTable();
            this.Items = new ZDControlCollection<Control>(this.panel_controlContainer);
            // The layout handler sets panel_scroll.Height, which raises this event again; it
            // settles once the height no longer changes.
            this.panel_scroll.SizeChanged += this.Panel_scroll_SizeChanged;
        }

        /// <summary>
        /// 绑定左右切换按钮事件
        /// </summary>
        private void button_left_Click(object sender, EventArgs e)
        {
            try
            {
                // AutoScrollPosition reads back negative but is set with positive offsets, so -X
                // is the current offset. Subtracting one viewport width pages left: offset 300
                // with width 200 gives 100.
                Point point = new Point(-this.panel_scroll.AutoScrollPosition.X - this.panel_scroll.Width, 0);
                this.panel_scroll.AutoScrollPosition = point;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }







        public void CalWidth()
        {
            try
            {
                // Width is the plain sum of item widths, without margins; an empty list gives 0
                // and hides the arrows.
                this.TabHeadWidth = this.Items.Sum(x => x.Width);
                // The handler ignores its arguments, so nulls are enough to rerun the layout.
                ZDScrollPanelControl_SizeChanged(null, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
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
        /// Keeps a list and the container's Controls in step, so items must be changed through
        /// these members. Calls made through a List&lt;T&gt; reference reach the hidden base
        /// methods and touch only the list.
        /// </summary>
        public class ZDControlCollection<T> : List<T> where T : Control
        {
            private Control container;
            public ZDControlCollection(Control container)
            {
                this.container = container;
            }

            public new void Add(T item)
            {
                try
                {
                    // Null items are ignored.
                    if (item == null) {
                        return;
                    }
                    base.Add(item);
                    this.container.Controls.Add(item);
                    //为了保证MDI_Main的默认顶部按钮在所有按钮左边
                    this.container.Controls.SetChildIndex(item, 0);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }

            public new void Insert(int index, T item)
            {
                try
                {
                    if (item == null) {
                        return;
                    }
                    // An index past Count throws here and is logged, and nothing reaches the
                    // container. The child index matches the list index only while the container
                    // holds nothing but these items.
                    base.Insert(index, item);
                    this.container.Controls.Add(item);
                    this.container.Controls.SetChildIndex(item, index);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }

            public new void Clear()
            {
                try
                {
                    base.Clear();
                    // Controls.Clear detaches the children without disposing them.
                    this.container.Controls.Clear();
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }

            public new bool Remove(T item)
            {
                try
                {
                    // Returns false when the item was not in the list.
                    this.container.Controls.Remove(item);
                    return base.Remove(item);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
                return false;
            }

            public new void RemoveAt(int index)
            {
                try
                {
                    // An out-of-range index is logged and nothing is removed.
                    this.Remove(this[index]);
                }
                catch (Exception ex) { GlobalFunctions.logException(ex); }
            }
        }
    }
}
