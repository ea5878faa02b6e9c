/*
 * Manages the trading time spans of a strategy form. The handlers below delete the selected spans,
 * add a default span, or replace every span with the ones picked in a template dialog. All of them
 * do this by changing m_TimeSpanList, whose items the grid rows are bound to. A small holder class
 * groups one set of order-entry controls, and a static dictionary is shared by every instance of
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
namespace VelnoVik
{
    public partial class FormStrategyCreateNew2 : BaseLib.TelnoRio.Controls.ZDBaseForm,BaseLib.FormInterface
    {
        #region...
        /// <summary>
        /// If no row is selected, a prompt is shown and nothing is removed. Otherwise each selected
        /// row's bound TimeSpanSession is removed from m_TimeSpanList.
        /// </summary>
        private void zdButton_deleteSpan_Click(object sender, EventArgs e)
        {
            var sel = zdDataGridView_TimeSpan.SelectedRows;
            if (sel == null || sel.Count <= 0)
            {
                MessageBox.Show("请选中交易时间区间项...");
                return;
            }
            foreach(DataGridViewRow r in sel)
            {
                var sp = r.DataBoundItem as BaseLib.TimeSpanSession;
                m_TimeSpanList.Remove(sp);
            }
        }

        private void zdButton_AddtimeSpan_Click(object sender, EventArgs e)
        {
            // The new span runs from Monday 00:00 to Monday 00:00 and is unchecked, as a
            // placeholder to be edited.
            BaseLib.TimeSpanSession sp = new BaseLib.TimeSpanSession() { OpenDay = "星期一", OpenTime = TimeSpan.Zero, CloseDay = "星期一", CloseTime = TimeSpan.Zero, ISCheck = false };
            m_TimeSpanList.Add(sp);
        }

        private void zdButton_TimeTemplate_Click(object sender, EventArgs e)
        {
            var f = new Strategy.FormTimeSpanChoose();
            f.ShowDialog();
            // The list is cleared and refilled only when the dialog reports DialogOK. On cancel
            // the current spans stay as they were.
            if (f.DialogOK)
            {
                var spans = f.TIMESESSIONLIST;
                this.m_TimeSpanList.Clear();
                foreach (var tm in spans)
                {
                    this.m_TimeSpanList.Add(tm);
                }
            }
            else
            {
                return;
            }
        }

        #endregion
        //================================
        protected class ControlGroup
        {
            /// <summary>
            /// Holds one group's picture box, direction label, order-type lookup, and
            /// price-tolerance and quantity spinners so that they can be handled as a unit.
            /// </summary>
            public int model { get; set; }
            public PictureBox PictureBox { get; set; }
            public Label Direction { get; set; }
            public ZDLookUpEdit OrderType { get; set; }
            public ZDSpinEdit PriceTolerance { get; set; }
            public ZDSpinEdit Quantity { get; set; }
        }
        /// <summary>
        /// Because this is static, one dictionary is shared by all instances of the form for the
        /// life of the process.
        /// </summary>
        public static Dictionary<StrategyCombination, bool> StrategyDataList = new Dictionary<StrategyCombination, bool>();
    }
}
