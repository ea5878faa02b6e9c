/*
 * Rebuilds the shown strategy order list. It reloads the strategy orders, keeps only those that
 * pass every delegate attached to GlobalValues.StrategyOrderFilterHandle, and then replaces the
 * shown list's contents under that list's lock.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;

namespace BaseLib
{
    /// <summary>
    /// GlobalFunctions members the trading windows (005) call: the shown strategy order list.
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 策略委托显示列表：由当前策略委托列表按 StrategyOrderFilterHandle 中每个筛选条件重建
        /// </summary>
        public static void LoadWeituoDataListStrategyShow()
        {
            try
            {
                LoadWeituoDataListStrategy();
                // Calling a multicast delegate returns only the last subscriber's answer, so each
                // filter is pulled out and called on its own. An order is kept only if every
                // filter returns true; with no handle, every order is kept.
                var filters = GlobalValues.StrategyOrderFilterHandle?.GetInvocationList().Cast<Func<WeiTuoInfo, bool>>().ToList();
                var shown = GlobalValues.WeiTuoDataListStrategy.Where(w => filters == null || filters.All(f => f(w))).ToList();
                // Filtering is done before taking the lock, so the lock covers only the
                // clear-and-refill step. Readers that lock the same list never see it half filled.
                lock (GlobalValues.WeiTuoDataListStrategyShow)
                {
                    GlobalValues.WeiTuoDataListStrategyShow.Clear();
                    foreach (WeiTuoInfo weituo in shown)
                    {
                        GlobalValues.WeiTuoDataListStrategyShow.Add(weituo);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
