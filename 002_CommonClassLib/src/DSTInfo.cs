/*
 * Holds one exchange's summer and winter time ranges for a year as unparsed strings.
 */
namespace CommonClassLib
{
    public class DstInfo
    {
        public string exchangeCode { get; set; }
        public string year { get; set; }

        public string summerFrom { get; set; }
        public string summerTo { get; set; }

        public string winterFrom { get; set; }
        public string winterTo { get; set; }

    }
}
