namespace DM_Windows.DataModel
{
    /// <summary>
    /// 合约月份转换: a contract month in the internal form ("01") and in the broker's form ("JAN").
    /// </summary>
    public class ContractTransferInfo
    {
        public string zdContractNo { get; set; }
        public string upperContractNo { get; set; }
    }
}
