namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// What SocketInitor reads a connection with: the buffer each Receive fills and the parser that cuts the
    /// messages out of the stream.
    /// </summary>
    public class NetDataState
    {
        public byte[] readBuffer;

        public NetworkParser networkParser;
    }
}
