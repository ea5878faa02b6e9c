/*
 * Cuts "{(len=N)text}" frames out of the bytes received and builds the same frame around outgoing
 * text. FilterRequestInfo scans the unread bytes for complete frames and adds each text part as a
 * packet. It then skips only what it has consumed, so a frame cut off mid-way stays unread for the
 * next call.
 */
using HPSocketCS;
using System;
using System.Collections.Generic;
using System.Text;

namespace FilterCommom
{
    /// <summary>Version 100: UTF-8 text framed as "{(len=N)text}", N the byte count of text.</summary>
    public class TelnoRioNewRequestInfoV1 : RequestInfo
    {
        /// <summary>The framing needs only the buffer size.</summary>
        public TelnoRioNewRequestInfoV1(bool isCompress = false, bool isWriteLog = false, int logLevel = 11, int size = 2048, string logFileName = "")
        {
            SetSize(size);
        }

        public override List<InfoEventData> FilterRequestInfo(byte[] input, int len)
        {
            var packets = StartFilter(input, len);
            byte[] all = Peek(Unread);
            int pos = 0;
            while (true)
            {
                int start = Array.IndexOf(all, (byte)'{', pos);
                // With no '{' left, every remaining byte is consumed.
                if (start < 0) { pos = all.Length; break; }
                pos = start;
                int close = Array.IndexOf(all, (byte)')', start);
                // The six bytes "{(len=" come before the digits; without a ')' the header is
                // incomplete, so the loop stops and waits for more data.
                if (close < 0 || close - start < 6) break;
                int size;
                // If the length does not parse, only this '{' is skipped and the search goes on
                // from the next byte.
                if (!int.TryParse(Encoding.ASCII.GetString(all, start + 6, close - start - 6), out size) || size < 0)
                { pos = start + 1; continue; }
                // For "{(len=3)abc}": start 0, close 7, size 3, so the frame needs 12 bytes; the
                // text is bytes 8 to 10 and the next search starts at 12. The closing '}' byte
                // itself is not checked.
                if (close + size + 2 > all.Length) break;
                packets.Add(Packet(all, close + 1, size));
                pos = close + size + 2;
            }
            Skip(pos);
            return packets;
        }

        public override byte[] SendInfo(string input, bool isZip = false, bool isEncode = false)
        {
            // N counts UTF-8 bytes, not characters, so "中" is framed with len=3.
            return Encoding.UTF8.GetBytes("{(len=" + Encoding.UTF8.GetByteCount(input) + ")" + input + "}");
        }
    }
}
