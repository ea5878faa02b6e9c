using System;

namespace CommonClassLib
{
    /// <summary>
    /// 最小变动价位: one band of a stock tick table (FUpperTickCode): from price FPriceFrom up, the price moves by
    /// FUpperTick with FDotNum decimals; FProductDot is the value of one tick.
    /// ModifyDate and LastValidDate (yyyy-MM-dd; a band past it is dropped) are optional trailing fields.
    /// </summary>
    [Serializable]
    public class UpperTick : NetParent
    {
        public string FUpperTickCode { get; set; }
        public string FPriceFrom { get; set; }
        public string FUpperTick { get; set; }
        public string FDotNum { get; set; }
        public string FLowerTick { get; set; }
        public string FProductDot { get; set; }
        public string ModifyDate { get; set; }
        public string LastValidDate { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        public static new string MyPropToString()
        {
            return "FUpperTickCode@FPriceFrom@FUpperTick@FDotNum@FLowerTick@FProductDot@ModifyDate@LastValidDate";
        }
    }
}
