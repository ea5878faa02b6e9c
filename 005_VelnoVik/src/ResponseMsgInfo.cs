namespace VelnoVik
{
    /// <summary>
    /// A message from the server as the message windows show it: its kind (the caption), title and text.
    /// </summary>
    public class ResponseMsgInfo
    {
        public string msgType;
        public string msgTitle;
        public string msgContent;
    }
}
