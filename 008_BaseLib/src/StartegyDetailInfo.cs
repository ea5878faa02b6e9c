namespace BaseLib
{
    /// <summary>
    /// 策略明细信息（策略腿）
    /// </summary>
    public class StartegyDetailInfo
    {
    }
}
