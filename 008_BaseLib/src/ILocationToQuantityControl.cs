namespace BaseLib
{
    /// <summary>
    /// 回到报价界面
    /// </summary>
    public interface ILocationToQuantityControl
    {
        /// <summary>
        /// 回到报价界面
        /// </summary>
        void ToLocation();
    }
}
