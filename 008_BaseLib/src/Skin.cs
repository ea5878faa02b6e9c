using TelnoRio.Common;

namespace BaseLib
{
    /// <summary>
    /// 皮肤名
    /// </summary>
    public enum Skin
    {
        /// <summary>
        /// 自定义
        /// </summary>
        Custom = 0,

        /// <summary>
        /// Black/Black--默认皮肤
        /// </summary>
        Black,

        /// <summary>
        /// Blue/Blue
        /// </summary>
        Blue
    }
}
