/*
 * Carries a message confirmation as three '@'-separated slots in the order clientNo, isConfirm,
 * MessageID, which MyPropToString also lists. That order differs from the declaration order. A
 * record with fewer than three slots throws when read.
 */
namespace CommonClassLib
{
    public class ConfirmMessageInfo : NetParent
    {
        public string MessageID { get; set; }
        public string clientNo { get; set; }
        public string isConfirm { get; set; }
        public override string MyToString()
        {
            return clientNo + "@" + isConfirm + "@" + MessageID;
        }
        public override void MyReadString(string temp)
        {
            string[] tempArr = temp.Split('@');
            clientNo = tempArr[0];
            isConfirm = tempArr[1];
            MessageID = tempArr[2];
        }
        public static string MyPropToString()
        {
            return "clientNo@isConfirm@MessageID";
        }
    }
}
