using System.Text;

namespace AuthCommon
{
    /// <summary>
    /// One message read by NetworkLogic. A reply's body is the UTF-8 text "ackCode,ackDesc", where
    /// ackCode "0" means success, the same form as the "0,OK" the client sends.
    /// </summary>
    public class ZDMsg
    {
        public int msgCmd;
        public string ackCode;
        public string ackDesc;

        public virtual void readBody(byte[] body)
        {
            string text = Encoding.UTF8.GetString(body);
            int comma = text.IndexOf(',');
            ackCode = comma < 0 ? text : text.Substring(0, comma);
            ackDesc = comma < 0 ? "" : text.Substring(comma + 1);
        }
    }
}
