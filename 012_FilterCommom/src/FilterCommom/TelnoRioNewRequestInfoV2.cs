using HPSocketCS;
using System;
using System.Collections.Generic;
using System.Text;

namespace FilterCommom
{
    /// <summary>
    /// Versions 200 and 300: a 4-byte length, then that many bytes. Version 200 (SendInfoOld) puts an 8-byte send
    /// number and the zip and encode flags ('0'/'1') before the UTF-8 text; version 300 (SendInfo) sends the text alone.
    /// </summary>
    public class TelnoRioNewRequestInfoV2 : RequestInfo
    {
        public int objHeadSize;

        public TelnoRioNewRequestInfoV2(int headSize = 4, int size = 10240)
        {
            objHeadSize = headSize;
            SetSize(size);
        }

        public override List<InfoEventData> FilterRequestInfo(byte[] input, int len)
        {
            var list = StartFilter(input, len);
            byte[] all = Peek(Unread);
            int pos = 0;
            while (all.Length - pos >= objHeadSize)
            {
                int size = BitConverter.ToInt32(all, pos);
                if (size < 0 || pos + objHeadSize + size > all.Length) break;
                list.Add(Packet(all, pos + objHeadSize, size));
                pos += objHeadSize + size;
            }
            Skip(pos);
            return list;
        }

        public override byte[] SendInfoOld(string input, bool isZip = false, bool isEncode = false)
        {
            byte[] text = Encoding.UTF8.GetBytes(input);
            byte[] buf = new byte[text.Length + 14];
            Array.Copy(BitConverter.GetBytes(text.Length + 10), 0, buf, 0, 4);
            Array.Copy(BitConverter.GetBytes(getNextSendNumber()), 0, buf, 4, 8);
            buf[12] = (byte)(isZip ? '1' : '0');
            buf[13] = (byte)(isEncode ? '1' : '0');
            Array.Copy(text, 0, buf, 14, text.Length);
            return buf;
        }

        public override byte[] SendInfo(string input, bool isZip = false, bool isEncode = false)
        {
            byte[] text = Encoding.UTF8.GetBytes(input);
            byte[] buf = new byte[text.Length + 4];
            Array.Copy(BitConverter.GetBytes(text.Length), 0, buf, 0, 4);
            Array.Copy(text, 0, buf, 4, text.Length);
            return buf;
        }
    }
}
