/*
 * Shows every indicator in strategyAllDic, in ascending Order, as a checkbox list, with the ones
 * already in strategySelfDic pre-checked. Nothing changes until OK runs SaveSelection, which
 * writes every row's state back in one pass. Cancel closes the form and leaves both dictionaries
 * and all SelFlag values as they were.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;

namespace FenneLio
{
    /// <summary>
    /// 指标管理: 勾选K线下方指标栏显示的指标。列出 GlobalValues.strategyAllDic 的全部指标,
    /// 确定后勾选的记入 strategySelfDic (SelFlag "0"), 未勾选的移出 (SelFlag "1")
    /// </summary>
    public class FormTargetManage : Form
    {
        /// <summary>
        /// DisplayMember shows DrawName, but each item stays the StrategyCumtums object itself, so
        /// SaveSelection can cast it back directly.
        /// </summary>
        private readonly CheckedListBox listTargets = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "DrawName" };

        public FormTargetManage(string language, string manageType)
        {
            Text = "指标管理";
            StartPosition = FormStartPosition.CenterParent;
            foreach (StrategyCumtums item in GlobalValues.strategyAllDic.Values.OrderBy(x => x.Order))
            {
                listTargets.Items.Add(item, GlobalValues.strategySelfDic.ContainsKey(item.Name));
            }
            Button ok = new Button { Text = "确定", Dock = DockStyle.Right };
            Button cancel = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            // The OK button has no DialogResult of its own, so the form closes only when
            // SaveSelection sets one at its end.
            ok.Click += (s, e) => SaveSelection();
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(listTargets);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void SaveSelection()
        {
            for (int i = 0; i < listTargets.Items.Count; i++)
            {
                StrategyCumtums item = (StrategyCumtums)listTargets.Items[i];
                StrategyCumtums removed;
                if (listTargets.GetItemChecked(i))
                {
                    item.SelFlag = "0";
                    // The indexer adds or overwrites, so an item that was already selected is
                    // replaced rather than raising a duplicate-key error.
                    GlobalValues.strategySelfDic[item.Name] = item;
                }
                else
                {
                    item.SelFlag = "1";
                    // TryRemove on a name that is not present just returns false, so unchecking an
                    // item that was never selected is harmless.
                    GlobalValues.strategySelfDic.TryRemove(item.Name, out removed);
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
