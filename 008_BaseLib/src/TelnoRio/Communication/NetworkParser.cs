using System;
using System.Collections.Generic;

namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// Keeps the bytes a connection has received until whole messages can be cut from them. Each message is handed
    /// on as onMsgReady expects it: an Int32 length at offset 0, 4 more header bytes, then the body from offset 8.
    /// A message longer than the maximum, or bytes that are no frame, throw, which closes the connection.
    /// </summary>
    public abstract class NetworkParser
    {
        protected readonly int maxMsgLength;

        private byte[] buffer = new byte[0];

        private int count;

        protected NetworkParser(int maxMsgLength)
        {
            this.maxMsgLength = maxMsgLength;
        }

        public List<byte[]> parse(byte[] data, int offset, int length)
        {
            if (count + length > buffer.Length)
            {
                Array.Resize(ref buffer, Math.Max(buffer.Length * 2, count + length));
            }
            Buffer.BlockCopy(data, offset, buffer, count, length);
            count += length;
            List<byte[]> msgs = new List<byte[]>();
            int pos = 0;
            byte[] msg;
            while ((msg = cutOne(buffer, ref pos, count)) != null)
            {
                msgs.Add(msg);
            }
            Buffer.BlockCopy(buffer, pos, buffer, 0, count - pos);
            count -= pos;
            return msgs;
        }

        /// <summary>
        /// Cuts the message that starts at pos out of buf[pos..end) and moves pos past it; null while it is not
        /// all there.
        /// </summary>
        protected abstract byte[] cutOne(byte[] buf, ref int pos, int end);
    }
}
