using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 弹出form基类
    /// </summary>
    public interface FormInterface
    {
        /// <summary>
        /// 发送信息到弹出Form
        /// </summary>
        void SendInfoToFrom(InfoData obj);

        /// <summary>
        /// 设置窗口ID 为再次派发消息（有可能会跨层）作准备
        /// </summary>
        void setAddKey(int addKey);

        /// <summary>
        /// 获取本窗口ID
        /// </summary>
        int GetFromKey();

        /// <summary>
        /// 弹出form中事件返回值定义
        /// </summary>
        event InfoEvent.InfoEventHander InfoHandler;
    }
}
