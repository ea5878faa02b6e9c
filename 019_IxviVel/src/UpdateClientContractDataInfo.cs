using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 客户合约数据更新：the most a user may sell of one HK stock, pushed per user.
    /// </summary>
    [Serializable]
    public class UpdateClientContractDataInfo : NetParent
    {
        public string userId { get; set; }
        public string FCommodityNo { get; set; }
        public decimal FSellMax { get; set; }

        public static new string MyPropToString()
        {
            return "userId@FCommodityNo@FSellMax";
        }
    }
}
