/*
 * Pairs an integer message type with an untyped payload object.
 */
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 消息数据结构
    /// </summary>
    public class InfoData
    {
        public int InfoType;
        public object Info;
    }
}
