using System;
using System.IO;
using System.Text;

namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// Reads the frames CommonFunction.ObjectStringToBytes2 writes, "{(len=N)" + N bytes + "}" with N counted in
    /// bytes, and hands on each body with the length N first and a 0 after it.
    /// </summary>
    public class NetInfoParserV2 : NetworkParser
    {
        private static readonly byte[] head = Encoding.ASCII.GetBytes("{(len=");

        public NetInfoParserV2(int maxMsgLength) : base(maxMsgLength)
        {
        }

        protected override byte[] cutOne(byte[] buf, ref int pos, int end)
        {
            int close = Array.IndexOf(buf, (byte)')', pos, Math.Min(end - pos, head.Length + 11));
            if (close < 0)
            {
                if (end - pos > head.Length + 10)
                {
                    throw new InvalidDataException("no frame head");
                }
                return null;
            }
            for (int i = 0; i < head.Length; i++)
            {
                if (buf[pos + i] != head[i])
                {
                    throw new InvalidDataException("no frame head");
                }
            }
            int length = int.Parse(Encoding.ASCII.GetString(buf, pos + head.Length, close - pos - head.Length));
            if (length < 0 || length > maxMsgLength)
            {
                throw new InvalidDataException("frame length " + length);
            }
            if (end < close + length + 2)
            {
                return null;
            }
            if (buf[close + 1 + length] != '}')
            {
                throw new InvalidDataException("no frame end");
            }
            byte[] msg = new byte[8 + length];
            BitConverter.GetBytes(length).CopyTo(msg, 0);
            Buffer.BlockCopy(buf, close + 1, msg, 8, length);
            pos = close + length + 2;
            return msg;
        }
    }
}
