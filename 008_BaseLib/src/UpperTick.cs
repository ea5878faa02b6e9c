namespace CommonClassLib
{
    /// <summary>
    /// 港股跳点（价位段的最小变动价位），服务器下发，字段顺序见 MyPropToString
    /// </summary>
    public class UpperTick : NetParent
    {
        public string FUpperTickCode { get; set; }
        public string FPriceFrom { get; set; }
        public string FUpperTick { get; set; }
        public string FLowerTick { get; set; }
        public string FProductDot { get; set; }
        public string FDotNum { get; set; }
        public string LastValidDate { get; set; }
        public string ModifyDate { get; set; }

        public override string MyToString()
        {
            return FUpperTickCode + "@" + FPriceFrom + "@" + FUpperTick + "@" + FLowerTick + "@" + FProductDot + "@" + FDotNum + "@" + LastValidDate + "@" + ModifyDate;
        }

        public new static string MyPropToString()
        {
            return "FUpperTickCode@FPriceFrom@FUpperTick@FLowerTick@FProductDot@FDotNum@LastValidDate@ModifyDate";
        }
    }
}
