/*
 * A message: an int InfoType code and an untyped Info payload that the receiver must cast.
 */
namespace BaseLib
{
    /// <summary>
    /// 消息类
    /// </summary>
    public partial class InfoData
    {
        public int InfoType;
        public object Info;
    }
}
