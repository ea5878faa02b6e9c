/*
 * Static slots for shared server connections; ZDFrontServer constructors fill ZDTrade and
 * ZDTradeSimulation.
 */
using BaseLib;
using BaseLib.TelnoRio.Communication;

namespace BaseLib
{
    public partial class ZDServers
    {
        public static IFrontServer FutureCN = null;//大陆期货服务
        public static ZDFrontServer ZDTrade = null;//正式服务器
        public static ZDFrontServer ZDTradeSimulation = null;//模拟服务器
        public static ClientConnectionBase MsgStock;
    }
}
