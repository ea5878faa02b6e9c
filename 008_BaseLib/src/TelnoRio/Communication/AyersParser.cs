using System;
using System.IO;
using AuthCommon;

namespace BaseLib.TelnoRio.Communication
{
    /// <summary>
    /// Reads the binary frames of compressed connections, the ones NetworkLogic.sendMsg writes: an Int32 body
    /// length, an Int32 code, then the body (there, raw Deflate data). Each frame is handed on whole.
    /// </summary>
    public class AyersParser : NetworkParser
    {
        private ZDLogger errLogger;

        public AyersParser(int maxMsgLength) : base(maxMsgLength)
        {
        }

        public void setErrLogger(ZDLogger logger)
        {
            errLogger = logger;
        }

        protected override byte[] cutOne(byte[] buf, ref int pos, int end)
        {
            if (end - pos < 8)
            {
                return null;
            }
            int length = BitConverter.ToInt32(buf, pos);
            if (length < 0 || length > maxMsgLength)
            {
                if (errLogger != null)
                {
                    errLogger.log(ZDLogger.LVL_ERROR, buf, pos, 8, "frame length " + length);
                }
                throw new InvalidDataException("frame length " + length);
            }
            if (end - pos < 8 + length)
            {
                return null;
            }
            byte[] msg = new byte[8 + length];
            Buffer.BlockCopy(buf, pos, msg, 0, msg.Length);
            pos += msg.Length;
            return msg;
        }
    }
}
