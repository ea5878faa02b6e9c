/*
 * Pairs a network stream with a receive buffer; DataHandle assigns both and allocates msg at the
 * requested size.
 */
using System.Net.Sockets;

namespace CommonClassLib
{
    public class DataRead
    {
        public NetworkStream ns;
        public byte[] msg;
        public void DataHandle(NetworkStream ns, int buffersize)
        {
            this.ns = ns;
            this.msg = new byte[buffersize];              
        }       
    }
}
