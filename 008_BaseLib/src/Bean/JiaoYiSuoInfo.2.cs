using CommonClassLib;

namespace BaseLib.Bean
{
    public partial class JiaoYiSuoInfo
    {

        public Exchange exchange { get; set; }
    }
}
