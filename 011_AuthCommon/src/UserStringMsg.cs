using System.Security.Cryptography;

namespace AuthCommon
{
    /// <summary>
    /// A message whose body is text encrypted with the session Rijndael key, such as the gate list.
    /// </summary>
    public class UserStringMsg : ZDMsg
    {
        private RijndaelManaged rijn;
        public string strData;

        public UserStringMsg(RijndaelManaged rijn)
        {
            this.rijn = rijn;
        }

        public override void readBody(byte[] body)
        {
            strData = RijndaelImpl.DecryptStringFromBytes(body, 0, body.Length, rijn);
        }
    }
}
