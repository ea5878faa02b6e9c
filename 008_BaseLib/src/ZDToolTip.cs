/*
 * Attaches hover descriptions to controls and grid columns and shows them in one of two reusable
 * popups, a one-item ContextMenuStrip or a borderless top-most TipForm holding a bordered panel
 * and label. Setters register each control in a dictionary of TipInfo records and attach the mouse
 * handlers. A null or empty value unregisters the control instead. On hover, a tip is shown only
 * if the global IsNeddTip switch is on or the entry has AlwaysShow set. The menu's single item is
 * also used to size the form: its text is set first, and the form copies the menu's size and font.
 * RefreshStyle and Show(msg) recolour these shared popups.
 */
using BaseLib.Bean;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace BaseLib
{
    [Description("为菜单项或控件提供描述扩展属性")]
    [ProvideProperty("Describe", typeof(Control))]
    public class ZDToolTip : Component, IExtenderProvider
    {
        /// <summary>
        /// Global switch for hover tips; entries with AlwaysShow still appear when it is false.
        /// </summary>
        public bool IsNeddTip = false;
        /// <summary>
        /// Maps each registered control to its tip; every handler ignores controls that are not in
        /// this map.
        /// </summary>
        readonly Dictionary<Control, TipInfo> dic = new Dictionary<Control, TipInfo>();
        protected class TipInfo
        {
            public Control DisplayControl { set; get; }
            public string Text { set; get; }
            public bool AlwaysShow { set; get; }
            public string[] ColumnName { set; get; }
        }
        private System.ComponentModel.Container components;
        /// <summary>
        /// Popup for plain controls; its single item also serves as a measuring template for the
        /// form popup.
        /// </summary>
        [DefaultValue(null)]
        [Description("获取或设置用于显示菜单项描述的控件")]
        ContextMenuStrip menu = new ContextMenuStrip();
        Form form = new TipForm();
        PanelWithCustomBorder panel = new PanelWithCustomBorder();
        Label label = new Label();

        /// <summary>
        /// The tip form is shown without taking focus from the user's window.
        /// </summary>
        private class TipForm : Form
        {
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }
        public ZDToolTip()
        {
          
            // Adds the single placeholder item that every handler reads and writes through
            // menu.Items[0].
            var tempItem = new ToolStripMenuItem();
            menu.Items.Add(tempItem);
            menu.ShowImageMargin = false;
          

            // A borderless, manually placed, top-most form with no taskbar entry, so it can float
            // over any window at a computed screen point.
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.Manual;
            form.ShowInTaskbar = false;
            form.TopMost = true;

          

            panel.Padding = new Padding();
            panel.Dock = DockStyle.Fill;
            panel.UpBorderFlag = true;
            panel.DownBorderFlag = true;
            panel.LeftBorderFlag = true;
            panel.RightBorderFlag = true;
            panel.BorderWidth = 1;
            // The panel fills the form and draws a one-pixel border on all four sides; the label
            // fills the panel inside the 5,5,1,1 padding.
            panel.Padding = new Padding(5,5,1,1);
            form.Controls.Add(panel);
            label.Dock = DockStyle.Fill;
            panel.Controls.Add(label);
        }

        [Description("设置菜单项描述")]
        [DefaultValue(null)]
        public string GetDescribe(Control item)
        {
            try
            {
                if (item == null)
                {
                    return "";
                }
                // An unregistered control makes the indexer throw; the catch then logs it and
                // returns "".
                TipInfo temp = dic[item];
                if (temp == null)
                {
                    return "";
                }
                return temp.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// The value is a translation key, not display text. The resolved text has each literal
        /// two-character "\n" turned into a real line break, so "A\nB" becomes two lines.
        /// </summary>
        public void SetDescribe(Control item, string value,bool show=false)
        {
            if (item == null)
            {
                return;
            }
            if (GlobalFunctions.isNull(value))
            {
                dic.Remove(item);
                item.MouseEnter -= item_MouseEnter;
                item.MouseLeave -= item_MouseLeave;
                return;
            }
            TipInfo tip;
            // Handlers are attached only on first registration, so repeated calls update the tip
            // without subscribing twice.
            if (!dic.ContainsKey(item))
            {
                tip = new TipInfo();
                dic.Add(item, tip);
                item.MouseEnter += item_MouseEnter;
                item.MouseLeave += item_MouseLeave;
            }
            else
            {
                tip = dic[item];
            }
            tip.AlwaysShow = show;
            string[] r = GlobalFunctions.getTxtByKey(value).Split(new string[] { "\\n" }, StringSplitOptions.None);
            tip.Text = string.Join("\r\n", r);
        }
        /// <summary>
        /// Grid variant: the tip appears only while the mouse is over a cell in one of the named
        /// columns. AlwaysShow is not set here, so it keeps its previous value or false.
        /// </summary>
        public void SetDescribe(DataGridView item,string[] columnName, string value)
        {
            try
            {
                if (item == null)
                {
                    return;
                }
                if (GlobalFunctions.isNull(value))
                {
                    dic.Remove(item);
                    item.CellMouseEnter -= Item_CellMouseEnter;
                    item.CellMouseLeave -= Item_CellMouseLeave;
                    return;
                }
                TipInfo tip;
                if (!dic.ContainsKey(item))
                {
                    tip = new TipInfo();
                    dic.Add(item, tip);
                    item.CellMouseEnter += Item_CellMouseEnter;
                    item.CellMouseLeave += Item_CellMouseLeave;
                }
                else
                {
                    tip = dic[item];
                }
                tip.ColumnName = columnName;
                string[] r = GlobalFunctions.getTxtByKey(value).Split(new string[] { "\\n" }, StringSplitOptions.None);
                tip.Text = string.Join("\r\n", r);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same registration as SetDescribe, but the value is shown as given, with no key lookup or
        /// line-break conversion.
        /// </summary>
        public void SetDescribeValue(Control item, string value,bool show=false)
        {
            if (item == null)
            {
                return;
            }
            if (GlobalFunctions.isNull(value))
            {
                dic.Remove(item);
                item.MouseEnter -= item_MouseEnter;
                item.MouseLeave -= item_MouseLeave;
                return;
            }
            TipInfo tip;
            if (!dic.ContainsKey(item))
            {
                tip = new TipInfo();
                dic.Add(item, tip);
                item.MouseEnter += item_MouseEnter;
                item.MouseLeave += item_MouseLeave;
            }
            else
            {
                tip = dic[item];
            }
            tip.AlwaysShow = show;
            tip.Text = value;
        }
        private void Item_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // No new tip is shown while the menu popup is already open.
                if (menu.Visible)
                {
                    return;
                }
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                if (!dic.ContainsKey(dataGridView))
                {
                    return;
                }
                // A negative column index means the header column, which never gets a tip.
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                TipInfo tip = dic[dataGridView];
                if (!tip.ColumnName.Contains(dataGridView.Columns[e.ColumnIndex].Name))
                {
                    return;
                }
                if (!IsNeddTip && !tip.AlwaysShow)
                {
                    return;
                }
                // The form is placed 20 pixels below the cursor and sized from the menu after the
                // menu item's text has been updated.
                Point mousePoint = Control.MousePosition;
                menu.Items[0].Text = tip.Text;
                Point p = dataGridView.PointToScreen(new Point(0, dataGridView.Height));
                if (p.Y + menu.Height >= Screen.GetWorkingArea(dataGridView).Height)
                {
                    p.Y = p.Y - menu.Height-dataGridView.Height;
                }

                label.Text = tip.Text;
                form.Size = menu.Size;
                label.Font = menu.Items[0].Font;
                form.Location = new Point(mousePoint.X, mousePoint.Y + 20);
              
                form.Show();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Item_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Hides the form only if it is showing and the grid is registered.
                if (!form.Visible)
                {
                    return;
                }
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                if (!dic.ContainsKey(dataGridView))
                {
                    return;
                }
                TipInfo tip = dic[dataGridView];
 
                form.Hide();
                form.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void item_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (menu.Visible)
                {
                    return;
                }
                Control control = sender as Control;
                if (!dic.ContainsKey(control))
                {
                    return;
                }
                TipInfo tip = dic[control];
                if (!IsNeddTip && !tip.AlwaysShow)
                {
                    return;
                }
                Point mousePoint = Control.MousePosition;
                menu.Items[0].Text = tip.Text;
                Point p = control.PointToScreen(new Point(0, control.Height));
                // If the popup would reach past the working area height, it flips above the
                // control; the horizontal position follows the cursor.
                if (p.Y + menu.Height >= Screen.GetWorkingArea(control).Height)
                {
                    p.Y = p.Y - menu.Height-control.Height;
                }
                menu.Show(new Point(mousePoint.X, p.Y));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void item_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Closes the menu on every leave, whether or not a tip was shown.
                menu.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Instead of a popup, hovering copies the tip text into displayControl. No leave handler
        /// is added, so the text stays until another item overwrites it.
        /// </summary>
        public void SetDescribe(Control item, string value, Control displayControl)
        {
            if (item == null)
            {
                return;
            }
            if (GlobalFunctions.isNull(value))
            {
                dic.Remove(item);
                item.MouseEnter -= item_MouseEnter_Self;
                return;
            }
            TipInfo tip;
            if (!dic.ContainsKey(item))
            {
                tip = new TipInfo();
                dic.Add(item, tip);
                item.MouseEnter += item_MouseEnter_Self;
            }
            else
            {
                tip = dic[item];
            }
            string[] r = GlobalFunctions.getTxtByKey(value).Split(new string[] { "\\n" }, StringSplitOptions.None);
            tip.Text = string.Join("\r\n", r);
            tip.DisplayControl = displayControl;
        }
        private void item_MouseEnter_Self(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                if (!dic.ContainsKey(control))
                {
                    return;
                }
                TipInfo tip = dic[control];
                tip.DisplayControl.Text = tip.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Offers the Describe property for any object.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            return true;
        }
        public void Remove(Form form)
        {
            try
            {
                if (form == null)
                {
                    return;
                }
                // Snapshots the matching keys with ToList, because removing from the dictionary
                // while enumerating it would throw.
                foreach (Control item in dic.Keys.Where(x => x.TopLevelControl == form).ToList())
                {
                    if (dic.ContainsKey(item))
                    {
                        dic.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Applies the trade colour scheme to both popups and the panel border.
        /// </summary>
        public void RefreshStyle()
        {
            try
            {
                menu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                form.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                label.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                label.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                panel.BorderColor = GlobalValues.SystemColorConfig.TradeGridLineColor;

            }
            catch (InvalidCastException ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="msg"></param>
        public void Show(string msg)
        {
            try
            {
                // An empty message hides the form and restores default colours, full opacity and
                // top-left alignment.
                if (GlobalFunctions.isNull(msg))
                {
                    form.Hide();
                    form.Visible = false;
                    label.TextAlign = ContentAlignment.TopLeft;
                    form.Opacity = 1;
                    form.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                    label.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                    label.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    panel.BorderColor = GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                    return;
                }
                menu.Items[0].Text = msg;

                label.Text = msg;
                label.TextAlign = ContentAlignment.TopCenter;

                form.Size = menu.Size;
                label.Font = menu.Items[0].Font;
                label.BackColor = menu.Items[0].BackColor;
                Point mousePoint = Control.MousePosition;
                // Places the form 15 pixels below the cursor, or above it by the menu height plus
                // 10 near the bottom. It shifts left by the menu width when room allows; e.g.
                // cursor (500,300), menu 120x40, working height 1040 gives (380,315).
                if (mousePoint.Y + menu.Height >= Screen.GetWorkingArea(form).Height)
                {
                    mousePoint.Y = mousePoint.Y - menu.Height-10;
                }
                else
                {
                    mousePoint.Y = mousePoint.Y + 15;
                }
                if (mousePoint.X >= menu.Width)
                {
                    mousePoint.X -= menu.Width;
                }
                form.Location = new Point(mousePoint.X, mousePoint.Y);
                form.Opacity = 0.8;
                form.BackColor = GlobalValues.SystemColorConfig.BrokerConifg.BrokerDispalyBackColor;
                label.BackColor = GlobalValues.SystemColorConfig.BrokerConifg.BrokerDispalyBackColor;
                label.ForeColor = Color.White;
                form.Show();
                form.BringToFront();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
