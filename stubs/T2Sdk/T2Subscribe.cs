// Stand-in for the outside stock (UFX/T2) SDK, which is not served: the subscription (message
// centre) members that 015_StockCNLib calls. A subscription sends its request over the
// connection; no message centre answers here, so it ends in the SDK's error code.
using System;
using hundsun.t2sdk;

namespace hundsun.mcapi
{
    public unsafe struct tagSubscribeRecvData
    {
        public void* lpFilterData;
        public int iFilterDataLen;
        public void* lpAppData;
        public int iAppDataLen;
    }

    public abstract class CT2SubCallbackInterface
    {
        public virtual unsafe void OnReceived(CT2SubscribeInterface lpSub, int subscribeIndex, void* lpData, int nLength, tagSubscribeRecvData lpRecvData) { }
        public virtual void OnRecvTickMsg(CT2SubscribeInterface lpSub, int subscribeIndex, string TickMsgInfo) { }
    }

    public class CT2SubscribeParamInterface : IDisposable
    {
        public void SetTopicName(string name) { }
        public void SetReplace(bool replace) { }
        public void SetFilter(string name, string value) { }
        public void Dispose() { }
    }

    public class CT2SubscribeInterface : IDisposable
    {
        private readonly CT2Connection conn;

        internal CT2SubscribeInterface(CT2Connection conn, string name)
        {
            this.conn = conn;
        }

        /// <summary>A positive subscription index on success, else the connection's error code.</summary>
        public unsafe int SubscribeTopicEx(CT2SubscribeParamInterface param, int timeOut, out CT2UnPacker ansPack, CT2Packer requestPack)
        {
            ansPack = null;
            if (!conn.IsConnected) return conn.SetError(CT2Connection.ERR_NOT_CONNECTED);
            var content = new byte[requestPack.GetPackLen()];
            System.Runtime.InteropServices.Marshal.Copy(new IntPtr(requestPack.GetPackBuf()), content, 0, content.Length);
            conn.Send(0, 0, content);
            return conn.SetError(CT2Connection.ERR_TIMEOUT);
        }

        public void Dispose() { }
    }
}
