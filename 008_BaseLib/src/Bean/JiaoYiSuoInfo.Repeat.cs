/*
 * Holds an exchange's name, code, settle type and Exchange value; nameAndcode returns just the
 * code.
 */
using CommonClassLib;

namespace BaseLib.Bean
{
    public class JiaoYiSuoInfo
    {
        public string name { get; set; }
        public string code { get; set; }
        public string nameAndcode
        { get { return code; } }

        public string FSettleType { get; set; }
        public Exchange exchange { get; set; }
    }
}
