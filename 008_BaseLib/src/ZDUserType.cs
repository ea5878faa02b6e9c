using System;

namespace BaseLib
{
    /// <summary>
    /// 账户类型。沪港深账户(TELNORIO)包含外盘期货和港股账户，用 Contains 判断归属。
    /// </summary>
    [Flags]
    public enum ZDUserType
    {
        None = 0,
        FuturesOut = 1,
        Stock = 2,
        TELNORIO = FuturesOut | Stock,
        StockCN = 4,
        FuturesCN = 8,
        Spot = 16,
        Operator = 32,
        VisitorTest = 64,
        Futures = 128,
        StockHK = 256,
        TianQi = 512,
        Stock000 = 1024,
        Stock603 = 2048,
        DDEXQh = 4096,
    }
}
