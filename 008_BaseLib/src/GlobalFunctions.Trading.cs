using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;

namespace BaseLib
{
    /// <summary>
    /// GlobalFunctions members the trading windows (005) call: local order numbers of the domestic
    /// futures and strategy orders, the pre-order filter, the shown strategy order list.
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 获取国内期货本地单号：前缀 preLocalNoInner、六位计数（从 100000 起）、六位时分秒，共 13 位，
        /// 与 updateMaxLocalNo 读回的格式一致
        /// </summary>
        public static string getNextLocalNumberFuturesCN()
        {
            lock (GlobalValues.lockInnerLocanNo)
            {
                GlobalValues.localCurrentNumber_Inner++;
                return GlobalConstants.preLocalNoInner + GlobalValues.localCurrentNumber_Inner.ToString("000000") + DateTime.Now.ToString("HHmmss");
            }
        }

        /// <summary>
        /// 获取策略本地单号：STRATEGY_ORDER_LOCALNO_START 加计数
        /// </summary>
        public static string getNextLocalNumberStrategy()
        {
            lock (GlobalValues.lockStrategyLocanNo)
            {
                GlobalValues.localCurrentNumberStrategy++;
                return GlobalConstants.STRATEGY_ORDER_LOCALNO_START + GlobalValues.localCurrentNumberStrategy;
            }
        }

        /// <summary>
        /// 下单过滤：合约所在市场与交易类型须有交易权限，否则提示并返回 false
        /// </summary>
        public static bool DoOrderFilter(StockInfo stock)
        {
            try
            {
                if (stock == null)
                {
                    return false;
                }
                string msg = "";
                if (!istradeCan(stock, ref msg) || !TradeRightValidate(stock.TradeType, ref msg))
                {
                    if (!isNull(msg))
                    {
                        MessageBox.Show(msg);
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 策略委托显示列表：由当前策略委托列表按 StrategyOrderFilterHandle 中每个筛选条件重建
        /// </summary>
        public static void LoadWeituoDataListStrategyShow()
        {
            try
            {
                LoadWeituoDataListStrategy();
                var filters = GlobalValues.StrategyOrderFilterHandle?.GetInvocationList().Cast<Func<WeiTuoInfo, bool>>().ToList();
                var shown = GlobalValues.WeiTuoDataListStrategy.Where(w => filters == null || filters.All(f => f(w))).ToList();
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

        /// <summary>
        /// 盈亏颜色：不小于 0 用买入色，负数用卖出色
        /// </summary>
        public static Color GetColor(object value)
        {
            return PaseDecimal(Convert.ToString(value)) >= 0 ? GlobalValues.buyForeColor : GlobalValues.saleForeColor;
        }

        /// <summary>
        /// 行情请求串中加入一项（以 ";" 分隔，已有则不加）
        /// </summary>
        public static void addMarketString(string productType, string tmp, ref string str, ref string str_option)
        {
            if (str.IndexOf(tmp) < 0)
            {
                str = str == "" ? tmp : str + ";" + tmp;
            }
        }
    }
}
