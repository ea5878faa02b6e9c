namespace WPFFiveTen.CommonFunction
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static class CommonFunction
    {
        /// <summary>
        /// 转成高精度浮点数: an empty or unreadable value counts as zero.
        /// </summary>
        public static decimal PaseDecimal(string str)
        {
            decimal value;
            return decimal.TryParse(str, out value) ? value : decimal.Zero;
        }
    }
}
