namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 期权T型报价表的列，列名即枚举名
    /// </summary>
    public enum ZDOptionColEnum
    {
        code,
        name,
        jiaoyisuo_name,
        currencyName,
        FOptionStrikePrice,
        currPrice,
        currNumber,
        upDown,
        upDownPercent,
        UpDownFlag,
        buyPrice,
        buyNumber,
        salePrice,
        saleNumber,
        open,
        high,
        low,
        close,
        oldClose,
        oldTradePrice,
        tradePrice,
        advPrice,
        total,
        totalNumber,
        holdNumber,
        oldNumber,
        up,
        down,
        maxAddPrice,
        minReducePrice,
    }
}
