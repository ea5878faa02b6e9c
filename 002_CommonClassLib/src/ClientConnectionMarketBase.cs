namespace CommonClassLib
{
    /// <summary>
    /// 通讯服务器类型
    /// </summary>
    public enum CommunicationServerType
    {
        QUOTE,
    }

    /// <summary>
    /// The client connection of ClientConnectionBase, tagged with the kind of server it reaches (the strategy
    /// server is a quote-type server).
    /// </summary>
    public class ClientConnectionMarketBase : ClientConnectionBase
    {
        public CommunicationServerType serverType;

        public ClientConnectionMarketBase(string ip, int port, bool isCompress, bool isWriteLog, CommunicationServerType serverType, string logfilename = "")
            : base(ip, port, isCompress, isWriteLog, 11, logfilename)
        {
            this.serverType = serverType;
        }
    }
}
