/*
 * Splits an incoming byte stream into length-prefixed frames and builds outgoing frames. New bytes
 * are appended through the base class into totalByte, which the parser treats as a circular
 * buffer: readSize marks the next unread header, posSize marks the end of written data, and
 * totalSize is the buffer length. Each complete frame's payload becomes an InfoEventData. readSize
 * then moves past that frame, so the next call resumes there, and a partial header or body waits
 * for more data. Outgoing text gets a 4-byte length prefix, or a 14-byte header in the older
 * format, and the IntPtr methods copy strings or structures into unmanaged memory.
 */
using HPSocketCS;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace FilterCommom
{
    /// <summary>
    /// On receive, a frame is a 32-bit length stored in the first four of objHeadSize header bytes,
    /// followed by that many payload bytes; the length does not count the header.
    /// </summary>
    public class TelnoRioNewRequestInfoV3 : RequestInfo
    {
        public byte[] _bObjHead;
        /// <summary>
        /// Header length in bytes; the constructor overwrites this initializer.
        /// </summary>
        public int objHeadSize = 4;

        /// <summary>
        /// headSize sets how many bytes each frame header takes; objTSize is passed on to the base
        /// SetSize.
        /// </summary>
        public TelnoRioNewRequestInfoV3(int headSize = 4, int objTSize = 5 * 1024)
        {
            objHeadSize = headSize;
            SetSize(objTSize);
            _bObjHead = new byte[objHeadSize];
            Array.Clear(_bObjHead, 0, objHeadSize);
        }

        /// <summary>
        /// Appends the new bytes, then returns every complete frame found from readSize onward in
        /// stream order, leaving readSize at the first header not yet consumed.
        /// </summary>
        public override List<InfoEventData> FilterRequestInfo(byte[] input, int len)
        {
            List<InfoEventData> objList = new List<InfoEventData>();
            var result = objList;

            try
            {
                // If the append fails, an error event carrying "1000" is added first, but frames
                // already buffered are still parsed.
                bool appended = AddByteToTotal(input, len);
                if (!appended)
                {
                    var eventData = new InfoEventData();
                    eventData.InfoType = (int)HPSocketCS.InfoType.错误信息;
                    eventData.obj = "1000";
                    objList.Add(eventData);
                }

                List<object> objLists = new List<object>();
                //来自于上次的 有截取成功的包直接发送接受
                if (readSize < posSize)
                {
                    //来自于上次还有有单独缓存数据有多的去掉还不够一个数据头长度
                    if (posSize - readSize < objHeadSize)
                    {
                        // Fewer unread bytes than a header, so nothing is parsed and readSize
                        // stays where it was.
                        return result;
                    }

                    //更新包头
                    byte[] ObjHead;
                    // Contiguous case: unread data runs from readSize to posSize without wrapping.
                    ObjHead = new byte[objHeadSize];
                    Array.Copy(totalByte, readSize, ObjHead, 0, objHeadSize);
                    // The loop compares the length as a long so a large header value cannot
                    // overflow the sum, and a negative length stops it.
                    int objTSize = BitConverter.ToInt32(ObjHead, 0);

                    //如果距离读取点包含的字节大于包头加内容 则进入循环取出完整的包放入objList
                    //如果<posSize 则表明有剩下的包要继续读取 则 "if (posSize-readSize >= objHeadSize)" 遇到不完整的包头则返回及时把totalbyte前给去掉方便下一次接受;
                    while (objTSize >= 0 && (long)objTSize + objHeadSize + readSize <= posSize)
                    {
                        //position到数据头结束位置 后一位
                        //读取包内容 完整的包
                        byte[] outDate;
                        // Example with 4-byte headers: readSize 0, posSize 10, length 3 gives
                        // 3+4+0 ≤ 10, so 3 payload bytes are emitted and readSize becomes 7; 10-7
                        // is under 4, so the call returns.
                        outDate = new byte[objTSize];
                        Array.Copy(totalByte, readSize + objHeadSize, outDate, 0, objTSize);

                        //读取新的readSize数据的起点 加上了数据包内容后
                        readSize = readSize + objTSize + objHeadSize;
                        var eventData = new InfoEventData();
                        eventData.InfoType = (int)HPSocketCS.InfoType.正常信息;
                        eventData.obj = outDate;

                        objList.Add(eventData);

                        if (posSize - readSize < objHeadSize)
                        {
                            // Returning here leaves the partial header in place for the next call.
                            return result;
                        }
                        else
                        {
                            //写进objHead 也是包头部分
                            Array.Copy(totalByte, readSize, ObjHead, 0, objHeadSize);
                            objTSize = BitConverter.ToInt32(ObjHead, 0);
                        }
                    }
                }

                else//Hpsocket EV直接返回数据
                {
                    // Wrapped case: unread data runs from readSize to the end of totalByte, then
                    // from index 0 to posSize. readLeft counts body bytes before the buffer end,
                    // and readBack counts those after index 0.
                    byte[] ObjHead;
                    ObjHead = new byte[objHeadSize];

                    //存储在readSize的下一个位置
                    int startPos = readSize;
                    //totalSize-readSize读取位置到剩余长度
                    int readLeft = 0;
                    //posSize是readSize不是0的时候剩余的部分 在输入传输的多余部分
                    int readBack = 0;
                    //剩余字节多余4
                    if (totalSize - readSize >= objHeadSize)
                    {
                        // The whole header fits before the buffer end, so the body starts right
                        // after it.
                        Array.Copy(totalByte, readSize, ObjHead, 0, objHeadSize);
                        startPos = readSize + objHeadSize;
                        readLeft = totalSize - startPos;
                        readBack = posSize;
                    }
                    //余下不足4字节
                    else
                    {
                        // The header itself is split. Example: totalSize 100, readSize 98, posSize
                        // 5 copies 2 bytes from the end and 2 from index 0, giving startPos 2,
                        // readLeft 0 and readBack 3.
                        Array.Copy(totalByte, readSize, ObjHead, 0, totalSize - readSize);
                        //若余下的和后面的总和大于包头
                        if (posSize >= objHeadSize - (totalSize - readSize))
                        {
                            Array.Copy(totalByte, 0, ObjHead, (totalSize - readSize), objHeadSize - (totalSize - readSize));
                            //包头在循环内部 留数据恢复起点
                            startPos = (objHeadSize - (totalSize - readSize));
                            readLeft = 0;
                            readBack = posSize - startPos;
                        }
                        else
                        {
                            // Even with the wrapped part there are too few bytes for a header, so
                            // readSize is unchanged.
                            return result;
                        }
                    }

                    int objTSize = BitConverter.ToInt32(ObjHead, 0);

                    // A frame is taken only when its body fits in the bytes available before and
                    // after the wrap.
                    while (objTSize >= 0 && objTSize <= readLeft + readBack)
                    {
                        byte[] outDate;
                        outDate = new byte[objTSize];
                        if (readLeft > 0)
                        {
                            if (readLeft >= objTSize)
                            {
                                Array.Copy(totalByte, startPos, outDate, 0, objTSize);
                                readSize = startPos + objTSize;
                                startPos = readSize + objHeadSize;

                                readLeft = readLeft - objTSize;
                                readBack = posSize;
                            }
                            else
                            {
                                //余下部分读取
                                Array.Copy(totalByte, startPos, outDate, 0, readLeft);
                                // The body straddles the buffer end. Example: totalSize 100,
                                // readSize 90, posSize 20, length 10 puts the header at 90–93 with
                                // readLeft 6, so 6 bytes come from 94 and 4 from 0, and readSize
                                // becomes 4 with readBack 12.
                                Array.Copy(totalByte, 0, outDate, readLeft, (objTSize - readLeft));
                                //更新position的读取位置
                                readSize = (objTSize - readLeft);
                                startPos = readSize + objHeadSize;

                                readLeft = 0;
                                readBack = posSize - startPos;
                            }
                        }
                        else
                        {
                            // The header ended exactly at the buffer end, so the body starts at
                            // index 0.
                            if (startPos == totalSize) startPos = 0;
                            Array.Copy(totalByte, startPos, outDate, 0, objTSize);
                            //更新position的读取位置
                            readSize = startPos + objTSize;
                            startPos = readSize + objHeadSize;

                            readLeft = 0;
                            readBack = posSize - startPos;


                        }
                        var eventData = new InfoEventData();
                        eventData.InfoType = (int)HPSocketCS.InfoType.正常信息;
                        eventData.obj = outDate;
                        objList.Add(eventData);

                        //读取包头
                        if (readSize <= posSize)
                        {
                            // Once readSize is at or before posSize, the next header is read from
                            // the unwrapped region, and a partial header ends the call.
                            if (posSize - readSize < objHeadSize)
                            {
                                return result;
                            }
                            Array.Copy(totalByte, readSize, ObjHead, 0, objHeadSize);
                            startPos = readSize + objHeadSize;
                            readLeft = 0;
                            readBack = posSize - startPos;
                        }
                        else if (totalSize - readSize >= objHeadSize)
                        {
                            // Still in the tail before the wrap, so this is set up the same way as
                            // the first header.
                            Array.Copy(totalByte, readSize, ObjHead, 0, objHeadSize);
                            startPos = readSize + objHeadSize;
                            readLeft = totalSize - startPos;
                            readBack = posSize;
                        }
                        //余下不足4
                        else
                        {
                            // The next header is split across the wrap and is handled like the
                            // first one.
                            Array.Copy(totalByte, readSize, ObjHead, 0, totalSize - readSize);
                            if (posSize >= objHeadSize - (totalSize - readSize))
                            {
                                Array.Copy(totalByte, 0, ObjHead, (totalSize - readSize), objHeadSize - (totalSize - readSize));
                                startPos = (objHeadSize - (totalSize - readSize));
                                readLeft = 0;
                                readBack = posSize - startPos;

                            }
                            else
                            {
                                return result;
                            }
                        }
                        objTSize = BitConverter.ToInt32(ObjHead, 0);
                    }

                    return objList;

                }
            }
            catch(Exception e)
            { }
            // Any exception is swallowed, and the events gathered so far are returned.
            return result;
        }

        public override List<InfoEventData> FilterRequestInfo(IntPtr pData, int len)
        {
            // Copies len bytes from unmanaged memory into a managed array and parses that array.
            byte[] b = new byte[len];
            Marshal.Copy(pData, b, 0, len);
            return FilterRequestInfo(b, len);
        }

        #region  sendInfoOld
        //C++ 的二进制数据类型
        public override byte[] SendInfoOld(string input)
        {
            return SendInfoOld(input, false, false);
        }

        //C++ 的二进制数据类型
        public override byte[] SendInfoOld(string input, bool isZip = false, bool isEncode = false)
        { 
            // Older frame: a 4-byte size, eight bytes of the send number, one '0' or '1' byte each
            // for zip and encode, then UTF-8 text. The size counts everything after itself, so
            // "abc" gives 3+10 = 13 in a 17-byte buffer.
            byte[] bSendNumber = BitConverter.GetBytes(getNextSendNumber());
            byte[] bZip = Encoding.UTF8.GetBytes(isZip ? "1" : "0");
            byte[] bEncode = Encoding.UTF8.GetBytes(isEncode ? "1" : "0");
            string sInput = input;

            if (isZip)
            {
            }
            if (isEncode)
            {
            }
            byte[] bSend = Encoding.UTF8.GetBytes(sInput);
            uint sSize = (uint)bSend.Length + 10;
            byte[] bSendSize = BitConverter.GetBytes(sSize);

            byte[] newbuf = new byte[bSend.Length + 14];
            Array.Copy(bSendSize, 0, newbuf, 0, 4);
            Array.Copy(bSendNumber, 0, newbuf, 4, 8);  //这里把包头写进去了
            Array.Copy(bZip, 0, newbuf, 12, 1);
            Array.Copy(bEncode, 0, newbuf, 13, 1);
            Array.Copy(bSend, 0, newbuf, 14, bSend.Length);

            return newbuf;
        }

        #endregion

        #region send
        //C#的byte序列
        public override byte[] SendInfo(string input)
        {
            return SendInfo(input, false, false);
        }

        //C#的byte序列
        public override byte[] SendInfo(string input, bool isZip = false, bool isEncode = false)
        {
            string sInput = input;

            if (isZip)
            {
            }
            if (isEncode)
            {
            }
            // Frame is a 4-byte payload length in the machine byte order BitConverter uses, then
            // the UTF-8 payload, which is the layout FilterRequestInfo reads with 4-byte headers;
            // "abc" yields 7 bytes holding length 3.
            byte[] sendChars = Encoding.UTF8.GetBytes(sInput);
            uint len = (uint)sendChars.Length;
            //包括头4个字节
            byte[] size = BitConverter.GetBytes(len);
            byte[] newbuf = new byte[sendChars.Length + 4];
            Array.Copy(size, 0, newbuf, 0, 4);
            Array.Copy(sendChars, 0, newbuf, 4, sendChars.Length);
            return newbuf;
        }

        public override byte[] SendInfo<T>(T obj)
        {
            // Returns a new zero-filled 10-byte array whatever obj is.
            return new byte[10];
        }


        #endregion

        //byte[]的数组发送 同IntPtr一样 推荐直接发送字节流 这样处理比较麻烦
        public override byte[] SendInfo<T>(T[] obj)
        {
            return new byte[10];
        }

        #region SendInfoIntPtr 

        /// <summary>
        /// Returns unmanaged memory that the caller owns and must release with Marshal.FreeHGlobal.
        /// Strings come back from StringToHGlobalAnsi with a terminating null, and size is the
        /// ASCII byte count without it; other values are marshaled as structures of Marshal.SizeOf
        /// bytes.
        /// </summary>
        public override IntPtr SendInfoIntPtr<T>(T obj, out int size)
        {
            IntPtr buffer = IntPtr.Zero;
            int objectSize = 0;
            byte[] tmp = null;

            if (obj is string)
            {
                string str = obj as string;
                tmp = System.Text.ASCIIEncoding.ASCII.GetBytes(str);
                size = tmp.Length;
                GCHandle gch = GCHandle.Alloc(tmp, GCHandleType.Pinned);
                buffer = gch.AddrOfPinnedObject();
                gch.Free();
                buffer = Marshal.StringToHGlobalAnsi(str);
            }
            else
            {
                objectSize = Marshal.SizeOf(obj);
                tmp = new byte[objectSize];
                size = objectSize;
                buffer = Marshal.AllocHGlobal(objectSize);
                Marshal.StructureToPtr(obj, buffer, false);
            }
            return buffer;
        }

        /// <summary>
        /// Same string path as the generic overload: size excludes the terminating null, and the
        /// caller must free the HGlobal block.
        /// </summary>
        public override IntPtr SendInfoIntPtr(string input, out int size)
        {
            IntPtr buffer = IntPtr.Zero;
            byte[] tmp = null;

            tmp = System.Text.ASCIIEncoding.ASCII.GetBytes(input);
            size = tmp.Length;
            GCHandle gch = GCHandle.Alloc(tmp, GCHandleType.Pinned);
            buffer = gch.AddrOfPinnedObject();
            gch.Free();
            buffer = Marshal.StringToHGlobalAnsi(input);
            return buffer;
        }

        /// <summary>
        /// Always yields IntPtr.Zero with size 0.
        /// </summary>
        public override IntPtr SendInfoIntPtr<T>(T[] obj, out int size)
        {
            IntPtr buffer = IntPtr.Zero;
            size = 0;
            return buffer;
        }

        #endregion
    }

    #region  ByteArrayHelp   解析类

    /// <summary>
    /// Bytes are fed in as a slice through AddToParser, and getRawMsg hands a message back through
    /// its out parameter along with a bool result.
    /// </summary>
    public interface Parser
    {
        void AddToParser(byte[] data, int offset, int count);

        bool getRawMsg(out byte[] rawMsg);
    }

    public interface RecyclableParser : Parser
    {
        /**
            回收字节缓冲区
        */
        void recycleByteBuffer(byte[] buffer);
    }

    #endregion
}
