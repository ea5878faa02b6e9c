namespace CommonClassLib
{
    /// <summary>
    /// 网络传输对象基类
    /// </summary>
    public class NetParent
    {

        /// <summary>
        /// 将对象转为字符串
        /// </summary>
        /// <returns>对象信息</returns>
        public virtual string MyToString()
        {
            return "";
        }

        /// <summary>
        /// 从字符串读取对象
        /// </summary>
        /// <param name="temp">对象信息</param>
        public virtual void MyReadString(string temp)
        {
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        /// <returns>属性</returns>
        public static string MyPropToString()
        {
            return "";
        }
    }

}
