/*
 * Subclass of SettleCover that adds no members beyond a parameterless constructor.
 */
namespace CommonClassLib
{
    #region SettleUnExpiredCover

    /// <summary>
    /// 未到期保证金
    /// </summary>
    public class SettleUnExpiredCover : SettleCover
    {
        public SettleUnExpiredCover()
        {

        }
    }
    #endregion

}
