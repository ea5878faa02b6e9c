// Stand-in for the outside stock (UFX/T2) SDK, which is not served: the subscription (message
// centre) members that 015_StockCNLib calls. A subscription sends its topic settings and request
// over the connection and waits for the answer; the pushes that arrive afterwards reach the
// subscriber when their head names the topic and matches every filter.
using System;
using System.Collections.Generic;
using System.Linq;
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
        internal string TopicName = "";
        internal bool Replace;
        internal readonly Dictionary<string, string> Filters = new Dictionary<string, string>();

        public void SetTopicName(string name) { TopicName = name ?? ""; }
        public void SetReplace(bool replace) { Replace = replace; }
        public void SetFilter(string name, string value) { Filters[name] = value ?? ""; }
        public void Dispose() { }

        /// <summary>The settings as a pack: topic, replace and each filter.</summary>
        internal byte[] ToPack()
        {
            return CT2Packer.Pack(new[] { "topic", "replace" }.Concat(Filters.Keys), new[] { TopicName, Replace ? "1" : "0" }.Concat(Filters.Values));
        }

        internal bool Matches(CT2UnPacker head)
        {
            return head.GetStr("topic") == TopicName && Filters.All(f => head.GetStr(f.Key) == f.Value);
        }
    }

    public class CT2SubscribeInterface : IDisposable
    {
        private readonly CT2Connection conn;
        private readonly CT2SubCallbackInterface callback;
        private readonly Dictionary<int, CT2SubscribeParamInterface> topics = new Dictionary<int, CT2SubscribeParamInterface>();
        private int count;

        internal CT2SubscribeInterface(CT2Connection conn, CT2SubCallbackInterface callback)
        {
            this.conn = conn;
            this.callback = callback;
            conn.Pushed += Deliver;
        }

        /// <summary>A positive subscription index on success, else the connection's or the server's (negative) error code.</summary>
        public unsafe int SubscribeTopicEx(CT2SubscribeParamInterface param, int timeOut, out CT2UnPacker ansPack, CT2Packer requestPack)
        {
            ansPack = null;
            // the same topic and filter subscribed again is the subscription already held
            lock (topics)
                foreach (var t in topics)
                    if (t.Value.TopicName == param.TopicName && t.Value.Filters.Count == param.Filters.Count && param.Filters.All(f => t.Value.Filters.TryGetValue(f.Key, out string v) && v == f.Value))
                        return t.Key;
            var reply = conn.Call(CT2Connection.SUBSCRIBE, param.ToPack(), requestPack.ToArray(), timeOut);
            if (reply == null) return conn.GetConnectError();
            ansPack = new CT2UnPacker(reply.Body);
            if (reply.ErrorNo != 0) return conn.SetError(-Math.Abs(reply.ErrorNo), ansPack.GetStr("ErrorMsg"));
            var kept = new CT2SubscribeParamInterface { TopicName = param.TopicName, Replace = param.Replace };
            foreach (var f in param.Filters) kept.Filters[f.Key] = f.Value;
            lock (topics)
            {
                if (kept.Replace)
                    foreach (int i in topics.Where(t => t.Value.TopicName == kept.TopicName).Select(t => t.Key).ToList()) topics.Remove(i);
                topics[++count] = kept;
                return count;
            }
        }

        private unsafe void Deliver(byte[] head, byte[] body)
        {
            var filter = new CT2UnPacker(head);
            List<int> matched;
            lock (topics) matched = topics.Where(t => t.Value.Matches(filter)).Select(t => t.Key).ToList();
            foreach (int index in matched)
                fixed (byte* h = head, b = body)
                    callback.OnReceived(this, index, b, body.Length, new tagSubscribeRecvData { lpFilterData = h, iFilterDataLen = head.Length });
        }

        public void Dispose()
        {
            conn.Pushed -= Deliver;
        }
    }
}
