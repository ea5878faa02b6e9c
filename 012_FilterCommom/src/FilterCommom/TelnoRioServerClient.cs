using HPSocketCS;
using System;

namespace FilterCommom
{
    /// <summary>
    /// One client connection of a TcpServer: its address, protocol version and packet filter.
    /// </summary>
    public class TelnoRioServerClient
    {
        public IntPtr ConnId;
        public IntPtr pClient;
        public string IpAddress = "";
        public ushort Port;
        public int version;
        public bool isConnected;
        public RequestInfo selfRequestInfo;

        /// <summary>
        /// Version 100 takes the "{(len=N)...}" text frames, 200 and 300 the length-prefixed ones.
        /// </summary>
        public void SetRequestInfo(int version, int size)
        {
            this.version = version;
            selfRequestInfo = version == 100 ? (RequestInfo)new TelnoRioNewRequestInfoV1(false, false, 11, size, "") : new TelnoRioNewRequestInfoV2(4, size);
        }
    }

    public static class TelnoRioServerExtensions
    {
        /// <summary>
        /// Frames the text with the client's packet filter (version 200 with SendInfoOld) and sends it.
        /// </summary>
        public static bool ServerClientSendInfoStr(this TcpServer server, TelnoRioServerClient client, string data, bool isZip = false, bool isEncode = false)
        {
            RequestInfo info = client.selfRequestInfo;
            if (info == null) return false;
            byte[] bytes = client.version == 200 ? info.SendInfoOld(data, isZip, isEncode) : info.SendInfo(data, isZip, isEncode);
            return server.Send(client.ConnId, bytes, bytes.Length);
        }
    }
}
