// Stand-in for the HPSocketCS socket library: the packet filter of a connection. It keeps received bytes in a
// circular buffer (readSize = read point, posSize = write point, totalSize = capacity), cuts whole packets from
// it, builds the bytes to send, and counts sent and received packets.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace HPSocketCS
{
    public abstract class RequestInfo
    {
        public byte[] totalByte;
        public int totalSize;
        public int readSize;
        public int posSize;
        private ulong sendNumber;
        private int receiveNumber;
        private ulong maxReceiveNumber;

        /// <summary>Unread bytes; readSize == posSize means none.</summary>
        protected int Unread => posSize >= readSize ? posSize - readSize : totalSize - readSize + posSize;

        /// <summary>Sets the capacity; unread bytes are kept.</summary>
        public void SetSize(int size)
        {
            byte[] rest = totalByte == null ? new byte[0] : Peek(Unread);
            totalByte = new byte[size];
            totalSize = size;
            readSize = posSize = 0;
            AddByteToTotal(rest, rest.Length);
        }

        /// <summary>Appends len bytes at the write point, wrapping to the front; false if they don't fit.</summary>
        public bool AddByteToTotal(byte[] input, int len)
        {
            if (readSize == posSize)
                readSize = posSize = 0;
            if (len > totalSize - 1 - Unread)
                return false;
            for (int i = 0; i < len; i++)
            {
                if (posSize == totalSize)
                    posSize = 0;
                totalByte[posSize++] = input[i];
            }
            return true;
        }

        protected byte[] Peek(int count)
        {
            byte[] b = new byte[count];
            for (int i = 0; i < count; i++)
                b[i] = totalByte[(readSize + i) % totalSize];
            return b;
        }

        protected void Skip(int count)
        {
            readSize += count;
            if (readSize > totalSize)
                readSize -= totalSize;
        }

        protected List<InfoEventData> StartFilter(byte[] input, int len)
        {
            var list = new List<InfoEventData>();
            if (!AddByteToTotal(input, len))
                list.Add(new InfoEventData { InfoType = (int)HPSocketCS.InfoType.错误信息, obj = "1000" });
            return list;
        }

        protected static InfoEventData Packet(byte[] all, int offset, int size)
        {
            byte[] body = new byte[size];
            Array.Copy(all, offset, body, 0, size);
            return new InfoEventData { InfoType = (int)HPSocketCS.InfoType.正常信息, obj = body };
        }

        public abstract List<InfoEventData> FilterRequestInfo(byte[] input, int len);

        public virtual List<InfoEventData> FilterRequestInfo(IntPtr pData, int len)
        {
            byte[] b = new byte[len];
            Marshal.Copy(pData, b, 0, len);
            return FilterRequestInfo(b, len);
        }

        public virtual byte[] SendInfoOld(string input) => SendInfoOld(input, false, false);
        public virtual byte[] SendInfoOld(string input, bool isZip = false, bool isEncode = false) => SendInfo(input, isZip, isEncode);
        public virtual byte[] SendInfo(string input) => SendInfo(input, false, false);
        public abstract byte[] SendInfo(string input, bool isZip = false, bool isEncode = false);
        public virtual byte[] SendInfo<T>(T obj) => SendInfo(Convert.ToString(obj));
        public virtual byte[] SendInfo<T>(T[] obj) => SendInfo(string.Concat(obj));

        public virtual IntPtr SendInfoIntPtr<T>(T obj, out int size) => SendInfoIntPtr(Convert.ToString(obj), out size);
        public virtual IntPtr SendInfoIntPtr<T>(T[] obj, out int size) => SendInfoIntPtr(string.Concat(obj), out size);
        public virtual IntPtr SendInfoIntPtr(string input, out int size)
        {
            byte[] b = SendInfo(input);
            size = b.Length;
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(b, 0, p, size);
            return p;
        }

        public ulong getNextSendNumber() => ++sendNumber;
        public int getNextReceiveNumber() => ++receiveNumber;
        public ulong getCurrentMaxReceiveNumber() => maxReceiveNumber;
        public void setCurrentMaxReceiveNumber(ulong number) => maxReceiveNumber = number;
    }

    /// <summary>Version 100: UTF-8 text framed as "{(len=N)text}", N the byte count of text.</summary>
    public class TelnoRioNewRequestInfoV1 : RequestInfo
    {
        public bool isCompress;
        public bool isWriteLog;
        public int logLevel;
        public string logFileName;

        public TelnoRioNewRequestInfoV1(bool isCompress = false, bool isWriteLog = false, int logLevel = 11, int size = 2048, string logFileName = "")
        {
            this.isCompress = isCompress;
            this.isWriteLog = isWriteLog;
            this.logLevel = logLevel;
            this.logFileName = logFileName;
            SetSize(size);
        }

        public override List<InfoEventData> FilterRequestInfo(byte[] input, int len)
        {
            var list = StartFilter(input, len);
            byte[] all = Peek(Unread);
            int pos = 0;
            while (true)
            {
                int start = Array.IndexOf(all, (byte)'{', pos);
                if (start < 0) { pos = all.Length; break; }
                pos = start;
                int close = Array.IndexOf(all, (byte)')', start);
                if (close < 0 || close - start < 6) break;
                int size;
                if (!int.TryParse(Encoding.ASCII.GetString(all, start + 6, close - start - 6), out size) || size < 0)
                { pos = start + 1; continue; }
                if (close + size + 2 > all.Length) break;
                list.Add(Packet(all, close + 1, size));
                pos = close + size + 2;
            }
            Skip(pos);
            return list;
        }

        public override byte[] SendInfo(string input, bool isZip = false, bool isEncode = false)
        {
            return Encoding.UTF8.GetBytes("{(len=" + Encoding.UTF8.GetByteCount(input) + ")" + input + "}");
        }
    }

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
