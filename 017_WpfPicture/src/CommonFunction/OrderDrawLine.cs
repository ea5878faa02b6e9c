namespace WpfPicture.CommonFunction
{
    /// <summary>
    /// 挂单线: a pending order drawn as a line at Price on the K-line chart. Direction 1 buy,
    /// 2 sell; PriceType 1 market, 2 limit with PriceFloat ticks from the trigger price.
    /// </summary>
    public class OrderDrawLine
    {
        public string Ins;
        public string OrderRef;
        public int Direction;
        public int GoOnOption;
        public decimal Price;
        public uint Vol;
        public int PriceType;
        public int PriceFloat;
    }
}
