namespace WPFFiveTen.CommonFunction
{
    /// <summary>
    /// 公共函数: CommonClassLib's, under the name FiveTenPic uses.
    /// </summary>
    public class CommonFunction : CommonClassLib.CommonFunction
    {
    }
}
