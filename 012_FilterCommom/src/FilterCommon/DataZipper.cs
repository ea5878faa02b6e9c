/*
 * Declares compress and decompress over byte arrays and streams; array decompress takes a slice
 * and returns an int.
 */
using System.IO;


namespace FilterCommon
{
    public interface DataZipper
    {
        byte[] compress(byte[] inputData);
        void compress(Stream inputStream, Stream outputStream);
        int decompress(byte[] buffer, int index, int count, out byte[] outBuffer);
        void decompress(Stream inputStream, Stream outputStream);
    }
}
