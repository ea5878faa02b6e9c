/*
 * Buffers bytes received over a TCP connection and turns them into complete messages. Each receive
 * lands in the read array, and methods taking a len copy only its first len bytes, appending them
 * to totalReadByte, the pending tail kept between calls. Brace-delimited text frames are cut out
 * into totalRead by generateDataPackage and dealAllObjectString, or returned directly by
 * ReturnAllString. ReturnAllStringForCompress reads length-prefixed deflate frames through the
 * shared DataZipper. addData instead files each chunk into one of two lists chosen by
 * currentListNo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;


namespace CommonClassLib
{
    public class DataReadWrite
    {
        public TcpClient client;
        public NetworkStream ns;          

        public byte[] read;
        public byte[] write;

        /// <summary>
        /// Bytes received but not yet consumed as a complete frame, null when nothing is pending;
        /// every append reallocates it to the combined length.
        /// </summary>
        public byte[] totalReadByte;
        /// <summary>
        /// Payload strings extracted by dealAllObjectString, in arrival order; only ClearList
        /// empties it.
        /// </summary>
        public List<string> totalRead;  
  
        /// <summary>
        /// Chooses where addData stores chunks: 1 selects tmpDataList1, any other value
        /// tmpDataList2.
        /// </summary>
        public int currentListNo; 
        public List<byte[]> tmpDataList1 { get; set; } //用于存放读取一部分时候的数据累加
        public List<byte[]> tmpDataList2 { get; set; } //用于存放读取一部分时候的数据累加

        public bool existDealThread;

        /// <summary>
        /// Takes the stream from the client and sizes read and write to the socket buffer sizes, so
        /// a single receive fits in read.
        /// </summary>
        public DataReadWrite(TcpClient client)
        {
            this.client = client;
            this.ns = client.GetStream();
            this.read = new byte[client.ReceiveBufferSize];
            this.write = new byte[client.SendBufferSize];
            this.totalRead = new List<string>();
            this.tmpDataList1 = new List<byte[]>();
            this.tmpDataList2 = new List<byte[]>();
            this.currentListNo = 1;
        }

        /// <summary>
        /// Sizes the buffers from the socket but stores neither the socket nor a stream.
        /// </summary>
        public DataReadWrite(Socket client)
        {            
            this.read = new byte[client.ReceiveBufferSize];
            this.write = new byte[client.SendBufferSize];
            this.totalRead = new List<string>();
            this.tmpDataList1 = new List<byte[]>();
            this.tmpDataList2 = new List<byte[]>();
            this.currentListNo = 1;
        }

        /// <summary>
        /// Only totalRead is created here, and read and the two lists stay null, so addData returns
        /// at once and the other copy methods need read assigned first.
        /// </summary>
        public DataReadWrite()
        {            
            this.totalRead = new List<string>();
        }

        public void InitReadArray()
        {
            // Reallocates rather than clears, discarding any bytes left from an earlier receive.
            this.read = new byte[client.ReceiveBufferSize];
        }

        public void InitWriteArray()
        {
            this.write = new byte[client.SendBufferSize];
        }

        /// <summary>
        /// Appends the first length bytes of read to totalReadByte; length must lie between 0 and
        /// read.Length or RemoveRange throws. Example: 3 pending bytes plus length 5 give an 8-byte
        /// array holding the old 3 followed by the new 5.
        /// </summary>
        public void copyByteToTotal(int length)
        {
            byte[] oldData=null;
            int oldLength=0;
            List<byte> temp = read.ToList();
            if(totalReadByte!=null)
            {
                oldLength = totalReadByte.Length;
            }
            int count = read.Length;
            // The bytes past length are not part of this receive, so the list copy is trimmed to
            // the received prefix.
            temp.RemoveRange(length, count-length);
            byte[] newData = temp.ToArray();
            try
            {
                if (oldLength != 0)
                {
                    // Keeps the old contents reachable before totalReadByte is pointed at the
                    // larger array.
                    oldData = (byte[])totalReadByte.Clone();
                }
                this.totalReadByte = new byte[oldLength + length];
                if (oldLength > 0)
                {
                    oldData.CopyTo(this.totalReadByte, 0);
                }
                newData.CopyTo(this.totalReadByte, oldLength);
            }
            catch(Exception ex)
            {

                throw ex;
            }
 
        }

        public void ClearList()
        {
            this.totalRead.Clear();
        }

        /// <summary>
        /// Stores a copy of the first len bytes of read as a separate array, so later receives into
        /// read leave it unchanged; a len beyond read.Length throws.
        /// </summary>
        public void addData(int len)
        {
            try
            {
                if (this.read == null)
                {                    
                    return;
                }

                byte[] byteRead = new byte[len];
               
                List<byte> temp = this.read.ToList();
               
                temp.RemoveRange(len, temp.Count - len);               
               
                byteRead = temp.ToArray().Clone() as byte[];
               
                if (this.currentListNo == 1)
                {
                    this.tmpDataList1.Add(byteRead);                   
                }
                else
                {
                    this.tmpDataList2.Add(byteRead);                    
                }
            }
            catch (Exception ex)
            {                
                throw ex;
            }
            
        }

        public void addByteToTotal(byte[] bytes)
        {
            // A null chunk is ignored; an empty one still reallocates, leaving an empty array
            // rather than null when nothing was pending.
            if (bytes == null)
            {
                return;
            }
            try
            {
                // Serialises appends on this instance so two concurrent calls can't both read the
                // same old length and lose bytes.
                lock (this)
                {
                    byte[] oldData = null;
                    int oldLength = 0;                    

                    if(this.totalReadByte!=null)
                    {
                        oldLength = this.totalReadByte.Length;
                    }

                    if (oldLength != 0)
                    {
                        oldData = (byte[])this.totalReadByte.Clone();
                    }

                    this.totalReadByte = new byte[oldLength + bytes.Length];
                    
                    if (oldLength > 0)
                    {
                        oldData.CopyTo(this.totalReadByte, 0);
                    }
                    
                    bytes.CopyTo(this.totalReadByte, oldLength);
                }
                

            }
            catch (Exception ex)
            {                
                throw ex;
            }
        }

        public void AnalyData(int len)
        {
        }       

        /// <summary>
        /// Decodes all pending bytes and hands every '{'...'}' span to dealAllObjectString, keeping
        /// any unmatched tail as the new pending bytes. Braces don't nest, so a span ends at the
        /// first '}' after its '{'. Example: "x}{(abcd12)hi}{(ab" drops "x}", passes "(abcd12)hi"
        /// and keeps "{(ab".
        /// </summary>
        public void generateDataPackage()
        {
            try
            {
                if(totalReadByte==null)
                {
                    return;
                }
                string all = Encoding.UTF8.GetString(totalReadByte);

                // Cleared before parsing so the tail written back at the end is the only thing
                // pending; if nothing remains it stays null.
                totalReadByte = null;

                int indexLeftBracket = all.IndexOf('{');

                int indexRightBracket = all.IndexOf('}');

                while (indexLeftBracket != -1 && indexRightBracket != -1)
                {
                    // A '}' before any '{' can't close a frame, so the text up to and including it
                    // is discarded.
                    if (indexLeftBracket > indexRightBracket)
                    {
                        all = all.Substring(indexRightBracket + 1);
                    }
                    else
                    {
                        string strDeal = all.Substring(indexLeftBracket + 1, indexRightBracket - (indexLeftBracket + 1));

                        all = all.Substring(indexRightBracket + 1);                       

                        dealAllObjectString(strDeal);
                    }

                    indexLeftBracket = all.IndexOf('{');

                    indexRightBracket = all.IndexOf('}');
                }
                // An unfinished frame or stray text after the last '}' waits for the next call.
                if (all != "")
                {
                    totalReadByte = Encoding.UTF8.GetBytes(all);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Accepts a frame body shaped as (header)payload: the header must have more than four
        /// characters, and what follows its first four must parse as an int, and only then is the
        /// text after ')' added to totalRead. Example: "(abcd12)hi" gives "abcd12", then "12", and
        /// adds "hi".
        /// </summary>
        public void dealAllObjectString(string inPut)
        {
            try
            {
                int left = inPut.IndexOf('(');

                int right = inPut.IndexOf(')');

                // Requires at least one character between '(' and ')'; bodies failing any check
                // are dropped without error.
                if (left >= 0 && right > left + 1)
                {
                    string lengthString = inPut.Substring(left + 1, right - (left + 1));

                    if (lengthString.Length > 4)
                    {
                        lengthString = lengthString.Substring(4);
                        
                        int length = 0;
                        if (int.TryParse(lengthString, out length))
                        {
                            string dealAll = inPut.Substring(right + 1);
                            this.totalRead.Add(dealAll);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }       

        /// <summary>
        /// Returns whole brace-terminated text from the newest len bytes of read plus pending
        /// bytes. A chunk that starts with '{' and ends with '}' is returned alone, leaving pending
        /// bytes untouched. A chunk ending in '}' but not starting with '{' completes the pending
        /// text, which is returned in full and cleared. Any other chunk is appended, text up to the
        /// last '}' is returned and the rest kept; with no '}' yet it returns "" and keeps
        /// everything.
        /// </summary>
        public string ReturnAllString(int len)
        {

            try
            {
                byte[] byteRead = new byte[len];

                List<byte> temp = this.read.ToList();

                temp.RemoveRange(len, temp.Count - len);

                byteRead = temp.ToArray().Clone() as byte[];

                bool isBeginObject = false;

                string all = Encoding.UTF8.GetString(byteRead);

                bool isEndObject = all.EndsWith("}");

                // A len of zero leaves all empty, so ElementAt throws and the catch returns an
                // empty string.
                if (all.ElementAt(0) == '{')
                {
                    isBeginObject = true;
                }

                if (isBeginObject && isEndObject)
                {
                    return all;
                }

                if (isEndObject)//对象不满足，加入前面
                {
                    this.addByteToTotal(byteRead);

                    all = Encoding.UTF8.GetString(this.totalReadByte);

                    this.totalReadByte = null;

                    return all;
                }
                else
                {
                    this.addByteToTotal(byteRead);

                    all = Encoding.UTF8.GetString(this.totalReadByte);

                    int index = all.LastIndexOf('}');

                    string complete = "";
                    string save = "";
                    if (index >= 0)
                    {
                        complete = all.Substring(0, index + 1);
                        save = all.Substring(index + 1);

                        if (save.Length > 0)
                        {
                            this.totalReadByte = Encoding.UTF8.GetBytes(save);
                        }
                    }

                    return complete;
                }
            }
            catch (Exception)
            {
                return "";
            }



        }

        /// <summary>
        /// Appends the first len bytes of read, then decodes as many complete frames as the pending
        /// bytes hold and concatenates their texts in order. A frame is a 4-byte Int32 length in
        /// the machine's byte order followed by that many deflate-compressed bytes of UTF-8 text; a
        /// partial frame stays pending.
        /// </summary>
        public string ReturnAllStringForCompress(int len)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                byte[] byteRead = new byte[len];

                List<byte> temp = this.read.ToList();

                temp.RemoveRange(len, temp.Count - len);

                byteRead = temp.ToArray().Clone() as byte[];

                this.addByteToTotal(byteRead);

                if (totalReadByte == null || totalReadByte.Length==0)
                {
                    return "";
                }
                string singleData = null;
                // Stops at the first empty result, meaning either no complete frame is pending or
                // a frame decompressed to no text.
                while (!string.IsNullOrEmpty(singleData = getCompressData()))
                {
                    sb.Append(singleData);
                }

                return sb.ToString();
            }
            catch (Exception)
            {
                // A frame whose length prefix or data makes decompression throw discards every
                // pending byte, so later calls don't retry the same bytes.
                totalReadByte = null;
                return "";
            }
        }

        /// <summary>
        /// Removes and decodes one frame from the front of totalReadByte, or returns "" and leaves
        /// it unchanged when fewer than dataLen + 4 bytes are pending. Example: 30 pending bytes
        /// with a prefix of 20 decode bytes 4 to 23 and keep the last 6.
        /// </summary>
        private string getCompressData()
        {
            string strData="";

            // More than four bytes are required, so a bare prefix with no payload waits for more
            // data.
            if (totalReadByte != null && totalReadByte.Length > 4)
            {
                int dataLen = BitConverter.ToInt32(totalReadByte, 0);

                if (totalReadByte.Length >= dataLen + 4)
                {
                    byte[] outBuffer = null;

                    int len=DataZipperFactory.getDataZipper().decompress(totalReadByte, 4, dataLen, out outBuffer);

                    strData = Encoding.UTF8.GetString(outBuffer, 0, len);

                    // An exact fit sets the buffer to null; otherwise the bytes after this frame
                    // move to a new, shorter array.
                    if (totalReadByte.Length == dataLen + 4)
                    {
                        totalReadByte = null;
                    }
                    else
                    {
                        byte[] oldData = (byte[])totalReadByte.Clone();

                        totalReadByte = new byte[totalReadByte.Length - dataLen - 4];

                        Buffer.BlockCopy(oldData, dataLen + 4, totalReadByte, 0, totalReadByte.Length);

                    }

                }
            }
            
            
            return strData;
        }
    }
}
