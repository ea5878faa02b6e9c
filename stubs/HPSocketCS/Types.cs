// Stand-in for the HPSocketCS socket library: result codes, operations, states and the item a packet filter hands out.
namespace HPSocketCS
{
    public enum HandleResult { Ok = 0, Ignore = 1, Error = 2 }

    public enum SocketOperation { Connect = 2, Receive = 4 }

    public enum ServiceState { Starting = 0, Started = 1, Stoping = 2, Stoped = 3 }

    /// <summary>Kind of an InfoEventData: a whole packet, or an error whose obj is the code ("1000": buffer full).</summary>
    public enum InfoType { 错误信息 = 0, 正常信息 = 1 }

    public class InfoEventData
    {
        public int InfoType;
        public object obj;
    }
}
