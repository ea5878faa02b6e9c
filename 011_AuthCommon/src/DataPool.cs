/*
 * Shares reusable byte arrays, StringBuilders and string-to-bytes dictionaries across the process
 * through static pools. Callers take an object with a get method and hand it back with the
 * matching recycle method. Builders and dictionaries come back cleared, while byte arrays keep
 * their old contents.
 */
using System.Collections.Generic;
using System.Text;

namespace AuthCommon
{
    public class DataPool
    {
        /// <summary>
        /// Guarded by Monitor on the list itself. Arrays of any size can be returned to it, and it
        /// has no upper bound.
        /// </summary>
        private static List<byte[]> byteDataPool = new List<byte[]>();

        //StringBuilder池
        private static ObjectPool<StringBuilder> stringBuildPool = new ObjectPool<StringBuilder>(() => { return new StringBuilder(1024); });

        //ResolvedMsg池
        private static ObjectPool<Dictionary<string, byte[]>> resolvedMsgPool = new ObjectPool<Dictionary<string,byte[]>>(() => { return new Dictionary<string,byte[]>();});

        public static byte[] getByteData(int size)
        {
            // Every request is raised by 50 bytes. A request for 100 needs 150: with pooled arrays
            // of 120 and 200, the 120 is skipped and the 200 is removed and returned.
            size = size + 50;
            try
            {
                System.Threading.Monitor.Enter(byteDataPool);
                if (byteDataPool.Count == 0)
                {
                    return new byte[size];
                }
                byte[] returnData = null;
                // The first large-enough array in list order is taken, not the smallest, so a
                // small request can use up a large array.
                for (int i = 0; i < byteDataPool.Count; i++)
                {
                    returnData = byteDataPool[i];
                    if (returnData.Length >= size)
                    {
                        byteDataPool.RemoveAt(i);
                        return returnData;
                    }
                }
                //不管循环结果如何,这次是分配不到的
                returnData = new byte[size];
                return returnData;
            }
            finally
            {
                System.Threading.Monitor.Exit(byteDataPool);
            }
        }

        /// <summary>
        /// No checks are made here; the caller must stop using the array once it is handed back.
        /// </summary>
        public static void recycleByteData(byte[] data)
        {
            try
            {
                System.Threading.Monitor.Enter(byteDataPool);
                byteDataPool.Add(data);
            }
            finally
            {
                System.Threading.Monitor.Exit(byteDataPool);
            }
        }

        public static StringBuilder getStringBuilder()
        {
            // Clear runs on get, so a builder may be recycled with its content still in it.
            return stringBuildPool.GetObject().Clear();
        }

        public static void recycleStringBuilder(StringBuilder sb)
        {
            stringBuildPool.PutObject(sb);
        }

        public static Dictionary<string, byte[]> getResolvedMsgDict()
        {
            Dictionary<string, byte[]> dict = resolvedMsgPool.GetObject();
            dict.Clear();
            return dict;
        }

        public static void recycleResolvedMsgDict(Dictionary<string, byte[]> dict)
        {
            resolvedMsgPool.PutObject(dict);
        }
    }
}
