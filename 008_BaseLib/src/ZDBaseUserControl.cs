using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 自定义控件基类：实例登记、样式刷新和消息派发
    /// </summary>
    public class ZDBaseUserControl : UserControl
    {
        /// <summary>
        /// 已创建的控件，皮肤切换时逐个刷新样式
        /// </summary>
        public static List<ZDBaseUserControl> InstanceList = new List<ZDBaseUserControl>();

        /// <summary>
        /// 是否使用自定义风格
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        public static event InfoEvent.InfoEventHander InfoHandler;
        public static void TriggerEvent(object sender, InfoEvent e)
        {
            try
            {
                InfoHandler?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public static void TriggerEvent(object sender, int InfoType, object info = null)
        {
            TriggerEvent(sender, new InfoEvent(new InfoData() { InfoType = InfoType, Info = info }));
        }

        /// <summary>
        /// 按当前配色刷新所有登记的控件
        /// </summary>
        public static void RefreshStyleControl()
        {
            foreach (var control in InstanceList.ToArray())
            {
                try
                {
                    if (!control.IsDisposed)
                        control.RefreshStyle(GlobalValues.SystemColorConfig);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// 按配色刷新样式
        /// </summary>
        public virtual void RefreshStyle(SystemColorConfig colorConfig)
        {
            RefreshStyle(false);
        }

        /// <summary>
        /// 刷新样式
        /// </summary>
        public virtual void RefreshStyle(bool isTradeForm = false)
        {
            if (!this.InvokeRequired)
                MultiLanguage.InitControlValue(this, false, true, isTradeForm);
        }

        protected override void Dispose(bool disposing)
        {
            InstanceList.Remove(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 控件派发的消息号
    /// </summary>
    public static class EventName
    {
        /// <summary>
        /// 资金栏打开持仓明细
        /// </summary>
        public const int FundInfoClick = 1249;
    }
}
