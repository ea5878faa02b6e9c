/*
 * Provides deflate compression and decompression behind the DataZipper interface, in byte-array
 * and stream forms. Callers get the implementation through DataZipperFactory, which creates one
 * shared DataZipperNet40 on first use and returns it from then on. The data is raw deflate with no
 * gzip or zlib header, so both ends must use that same format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;


namespace CommonClassLib
{
    public interface DataZipper
    {

        byte[] compress(byte[] inputData);

        void compress(Stream inputStream, Stream outputStream);

        int decompress(byte[] buffer, int index, int count, out byte[] outBuffer);

        void decompress(Stream inputStream, Stream outputStream);
    }

    public class DataZipperFactory
    {
        /// <summary>
        /// Created lazily under myLock so concurrent first calls still share one instance.
        /// </summary>
        private static DataZipper zipper = null;

        private static object myLock = new object();

        public static DataZipper getDataZipper()
        {
            lock (myLock)
            {
                if (zipper == null)
                {
                    zipper = new DataZipperNet40();
                }

                return zipper;

            }
        }

    }

    class DataZipperNet40 : DataZipper
    {

        public byte[] compress(byte[] inputData)
        {

            MemoryStream ms = new MemoryStream();

            // leaveOpen is true so ms survives closing the deflate stream; Close flushes the final
            // compressed block, so ToArray must come after it.
            DeflateStream compressedzipStream = new DeflateStream(ms, CompressionMode.Compress, true);

            compressedzipStream.Write(inputData, 0, inputData.Length);

            compressedzipStream.Close();

            byte[] outputBuffer = ms.ToArray();

            ms.Flush();

            ms.Close();

            return outputBuffer;
        }

        public void compress(Stream inputStream, Stream outputStream)
        {
            // Disposes inputStream and, through the DeflateStream, outputStream, so callers can't
            // use either afterwards.
            using (inputStream)
            {
                using (var ds = new DeflateStream(outputStream, CompressionMode.Compress))
                {
                    inputStream.CopyTo(ds);
                }
            }
        }

        /// <summary>
        /// Inflates count bytes of buffer starting at index and returns the decompressed length,
        /// which equals outBuffer.Length.
        /// </summary>
        public int decompress(byte[] buffer, int index, int count, out byte[] outBuffer)
        {
            int length = 0;

            MemoryStream compressedStream = new MemoryStream(buffer, index, count);

            using (var unCompressedStream = new MemoryStream())
            {
                using (var ds = new DeflateStream(compressedStream, CompressionMode.Decompress))
                {
                    ds.CopyTo(unCompressedStream);
                }

                outBuffer = new byte[unCompressedStream.Length];
                
                // GetBuffer can be longer than the written data, so only Length bytes are copied.
                Buffer.BlockCopy(unCompressedStream.GetBuffer(), 0, outBuffer, 0, (int)unCompressedStream.Length);

                length = (int)unCompressedStream.Length;
            }

            return length;
        }

        public void decompress(Stream inputStream, Stream outputStream)
        {
            // Disposing the DeflateStream also disposes inputStream, while outputStream stays
            // open.
            using (var ds = new DeflateStream(inputStream, CompressionMode.Decompress))
            {
                ds.CopyTo(outputStream);
            }
        }

    }

}
