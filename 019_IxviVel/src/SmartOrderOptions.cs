namespace IxviVel
{
    /// <summary>
    /// A chart order's GoOnOption: 2 when the condition is valid for the day (validity code "1"),
    /// 1 otherwise, as FormMainLogic reads it back.
    /// </summary>
    public enum ContinueOption
    {
        Cancel = 1,
        OnCancel = 2
    }

    /// <summary>
    /// A chart order's OrderPriceType: 1 market, 2 limit.
    /// </summary>
    public enum TriggerOrderType
    {
        Market = 1,
        Limit = 2
    }

    /// <summary>
    /// The condition orders' validity code for the day (GlobalFunctions.getValidateByCode's "1").
    /// </summary>
    public enum ZD_STOP_ORDER_VALIDITY
    {
        GFS = 1
    }
}
