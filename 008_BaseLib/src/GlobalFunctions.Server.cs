/*
 * Maps trading codes and texts to enum values or display strings, builds a version label and lays
 * out a row of controls. Direction checks run as a chain: getBuySaleCodeOfText turns trade or hold
 * text into code "1" or "2", GetBuySellDirection turns that code into a BuySellDirection, and
 * IsSameBuySaleDirection compares two such results. Unrecognised input gives None or an empty
 * string instead of throwing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClassLib;

namespace BaseLib
{
    //程序（IxviVel）处理前置回报时调用而缺少的成员
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 持仓方向代码（1 买、2 卖）转为买卖方向，其它为 None
        /// </summary>
        public static BuySellDirection GetBuySellDirection(string code)
        {
            // The match is exact after nvl, so a code such as " 1" or "01" falls through to None.
            if (nvl(code) == "1")
            {
                return BuySellDirection.Buy;
            }
            if (nvl(code) == "2")
            {
                return BuySellDirection.Sell;
            }
            return BuySellDirection.None;
        }

        /// <summary>
        /// 买卖文字（买/卖）转为持仓方向文字（持买/持卖），其它为空
        /// </summary>
        public static string getHoldDirectoryByBuySaleName(string name)
        {
            // Only trade texts are mapped, so passing a text that is already a hold direction
            // gives an empty string.
            if (nvl(name) == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                return GlobalConstants.HOLD_DIRECTORY_BUY;
            }
            if (nvl(name) == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                return GlobalConstants.HOLD_DIRECTORY_SALE;
            }
            return "";
        }

        /// <summary>
        /// 买卖与持仓方向文字是否同向：买、持买同为买，卖、持卖同为卖；认不出的方向不同向
        /// </summary>
        public static bool IsSameBuySaleDirection(string direction1, string direction2)
        {
            // Example: TRADE_BUYSALE_BUY and HOLD_DIRECTORY_BUY both map to "1", so both sides are
            // Buy and the result is true. Two unrecognised texts both give None, and the d1 check
            // turns that into false instead of a match.
            BuySellDirection d1 = GetBuySellDirection(getBuySaleCodeOfText(direction1));
            return d1 != BuySellDirection.None && d1 == GetBuySellDirection(getBuySaleCodeOfText(direction2));
        }

        private static string getBuySaleCodeOfText(string text)
        {
            if (text == GlobalConstants.TRADE_BUYSALE_BUY || text == GlobalConstants.HOLD_DIRECTORY_BUY)
            {
                return "1";
            }
            return text == GlobalConstants.TRADE_BUYSALE_SALE || text == GlobalConstants.HOLD_DIRECTORY_SALE ? "2" : "";
        }

        /// <summary>
        /// 条件单比较方式代码（1 大于等于、2 小于等于，同条件单窗口的选项）转为显示文字
        /// </summary>
        public static string getConditionSetTriggerCompareNameByCode(string code)
        {
            if (nvl(code) == "1")
            {
                return ">=";
            }
            return nvl(code) == "2" ? "<=" : "";
        }

        /// <summary>
        /// 条件单触发价格类型代码（1 最新价、2 买价、3 卖价）转为显示文字
        /// </summary>
        public static string getConditionSetTriggerMethodNameByCode(string code)
        {
            // Only the three known codes build a resource key. For example, code "2" looks up
            // Common_comboBox_triggerMethod_2, and any other code never calls getTxtByKey.
            if (nvl(code) == "1" || nvl(code) == "2" || nvl(code) == "3")
            {
                return getTxtByKey("Common_comboBox_triggerMethod_" + code);
            }
            return "";
        }

        /// <summary>
        /// 按交易所与代码取合约名称（没有合约时为代码），有交割日时附在名称后
        /// </summary>
        public static string getContractName(string exchangeNo, string code, string deliveryDate)
        {
            UseContract contract = getContractInfoByCodeAndExchange(code, exchangeNo);
            string name = contract == null ? nvl(code) : getContractNameByUseContract(contract);
            // A null or empty deliveryDate leaves the name unchanged. Otherwise one space
            // separates the name and the date.
            return string.IsNullOrEmpty(deliveryDate) ? name : name + " " + deliveryDate;
        }

        /// <summary>
        /// 版本说明：本地版本号，及服务器的最新版本与最低可用版本（收到版本信息后才有）
        /// </summary>
        public static string GetVersionContent()
        {
            VersionInfo vi = GlobalValues.VersionInfo;
            // The result has one part before VersionInfo arrives and three slash-separated parts
            // after it, in the order local, latest, minimum.
            return vi == null ? nvl(GlobalValues.VersionNo) : nvl(GlobalValues.VersionNo) + "/" + nvl(vi.version) + "/" + nvl(vi.MustVersion);
        }

        /// <summary>
        /// 把一行控件从第一个起依次排在前一个的右边，间隔 hInterval 像素
        /// </summary>
        public static void ChangeControlLocation(List<Control> controls, int hInterval)
        {
            // Starting at 1 keeps the first control where it is. Each later control is placed
            // after the previous one has already moved, and Top is never changed. A list with zero
            // or one control is left as it is.
            for (int i = 1; i < controls.Count; i++)
            {
                controls[i].Left = controls[i - 1].Right + hInterval;
            }
        }
    }
}
