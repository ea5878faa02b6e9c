using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using CommonFunction;

namespace IxviVel
{
    #region 接收前置服务器与交易服务器使用的网络接口模块对象类
    // 添加接收前置服务器端消息处理对象，负责处理前置服务器传送过来的数据
    public partial class FrontServerObj : ClientConnectionBase
    {
    }
    #endregion
}
