using System;
using System.Linq;
using System.Threading;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        private static int lastAddKey;

        /// <summary>
        /// 登记打开的窗口：分配窗口ID（setAddKey），放入 GlobalValues.LoadFormList 和 NeedMarketFormList
        /// (the history replies and the server's reconnect go to the forms of NeedMarketFormList; its readers pick the chart and order forms by type)
        /// </summary>
        public static void AddForm(FormInterface form)
        {
            if (form == null)
                return;
            int addKey = Interlocked.Increment(ref lastAddKey);
            form.setAddKey(addKey);
            GlobalValues.LoadFormList.TryAdd(addKey, form);
            GlobalValues.NeedMarketFormList.TryAdd(addKey, form);
        }

        /// <summary>
        /// 窗口关闭时按窗口ID注销
        /// </summary>
        public static void RemoveForm(int addKey)
        {
            GlobalValues.LoadFormList.TryRemove(addKey, out _);
            GlobalValues.NeedMarketFormList.TryRemove(addKey, out _);
        }

        /// <summary>
        /// 按窗体编号（GetFromKey）取已登记的窗口，先登记的优先；没有则为 null
        /// </summary>
        public static FormInterface getFormByFormKey(int formKey)
        {
            return GlobalValues.LoadFormList.OrderBy(p => p.Key).Select(p => p.Value).FirstOrDefault(f => f != null && f.GetFromKey() == formKey);
        }

        /// <summary>
        /// 按窗口ID（AddForm 分配的 addKey）取已登记的窗口；没有则为 null
        /// </summary>
        public static FormInterface getFormByAddKey(int addKey)
        {
            GlobalValues.LoadFormList.TryGetValue(addKey, out var form);
            return form;
        }

        /// <summary>
        /// 主窗体接收 ZDFormBase 窗体的全局事件（DummyDoc、ZDBaseForm、ZDBaseUserControl 的由主窗体自己订阅）
        /// </summary>
        public static void SetMainEventHandler(Action<object, InfoEvent> handler)
        {
            TelnoRio.Forms.ZDFormBase.EventHandler += new InfoEvent.InfoEventHander(handler);
        }

        /// <summary>
        /// 该窗体编号的窗口是否已打开
        /// </summary>
        public static bool FormIsExist(int formKey)
        {
            return getFormByFormKey(formKey) != null;
        }

        /// <summary>
        /// 金额按小数位数格式化；非数字（如接口未给的 "NULL"）为空串，调用方以空串作无值
        /// </summary>
        public static string getFormatMoney(string moneyStr, int dotLen)
        {
            return double.TryParse(moneyStr, out _) ? CommonClassLib.CommonFunction.getFormatMoney_DotLen(moneyStr, dotLen) : "";
        }

        /// <summary>
        /// 按“交易所+分隔符+委托号”取委托
        /// </summary>
        public static Bean.WeiTuoInfo getWeituoInfoByOrderNo(string orderKey)
        {
            if (orderKey == null)
                return null;
            GlobalValues.weituoDataDicOrderNo.TryGetValue(orderKey, out var info);
            return info;
        }
    }

    public static partial class ZDExtensionMethods
    {
        /// <summary>
        /// 记录异常
        /// </summary>
        public static void logException(this Exception ex)
        {
            GlobalFunctions.logException(ex);
        }

        /// <summary>
        /// GlobalFunctions.PaseInt called on the text itself
        /// </summary>
        public static int PaseInt(this string str)
        {
            return GlobalFunctions.PaseInt(str);
        }
    }
}
