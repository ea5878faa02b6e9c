// Stand-in for the HPSocketCS socket library: the base of a connection's packet filter. It keeps received bytes in
// a buffer (readSize = read point, posSize = write point, totalSize = capacity), from which a subclass cuts whole
// packets; unread bytes move to the front when new ones don't fit behind them. It counts sent and received packets.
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

        /// <summary>Unread bytes.</summary>
        protected int Unread => posSize - readSize;

        /// <summary>Sets the capacity; unread bytes are kept.</summary>
        public void SetSize(int size)
        {
            byte[] rest = totalByte == null ? new byte[0] : Peek(Unread);
            totalByte = new byte[size];
            totalSize = size;
            readSize = posSize = 0;
            AddByteToTotal(rest, rest.Length);
        }

        /// <summary>Appends len bytes at the write point; false if they don't fit.</summary>
        public bool AddByteToTotal(byte[] input, int len)
        {
            if (posSize + len > totalSize)
            {
                Array.Copy(totalByte, readSize, totalByte, 0, Unread);
                posSize = Unread;
                readSize = 0;
            }
            if (posSize + len > totalSize)
                return false;
            Array.Copy(input, 0, totalByte, posSize, len);
            posSize += len;
            return true;
        }

        protected byte[] Peek(int count)
        {
            byte[] b = new byte[count];
            Array.Copy(totalByte, readSize, b, 0, count);
            return b;
        }

        protected void Skip(int count)
        {
            readSize += count;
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
}
