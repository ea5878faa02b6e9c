/*
 * Groups fill, order and holding lists for one contract and exchange in public fields. The lists
 * start empty and both numbers start as empty strings.
 */
namespace BaseLib.Bean
{
    using CommonClassLib;
    using System.Collections.Generic;

    public partial class ContractTradeDataInfo
    {
        public string contractNo = "";
        public string exchangeNo = "";
        public List<FilledResponseInfo> listFill = new List<FilledResponseInfo>();
        public List<HoldDetailResponseInfo> listHoldFuture = new List<HoldDetailResponseInfo>();
        public List<HoldResponseInfoStock> listHoldStock = new List<HoldResponseInfoStock>();
        public List<OrderResponseInfo> listOrder = new List<OrderResponseInfo>();
        /// <summary>
        /// -1 is the value before any type is assigned.
        /// </summary>
        public int type = -1;

        public bool RequestFalg { get; set; }
    }
}
