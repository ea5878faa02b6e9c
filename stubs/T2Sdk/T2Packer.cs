// Stand-in for the outside stock (UFX/T2) SDK, which is not served: the message, packer and
// unpacker that 015_StockCNLib calls. A pack is a list of datasets, each a row of field names and
// rows of values, kept in this stand-in's own text form (fields by \x1, datasets by \x3).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace hundsun.t2sdk
{
    public class CT2BizMessage : IDisposable
    {
        private int function, packetType, packetId;
        internal byte[] Content = new byte[0];
        private IntPtr buffer;
        private readonly int errorNo, returnCode;

        public CT2BizMessage()
        {
        }

        /// <summary>A message as it arrived, with the error number and return code of its frame.</summary>
        internal CT2BizMessage(int function, int packetId, int errorNo, int returnCode, byte[] content)
        {
            this.function = function;
            this.packetId = packetId;
            this.errorNo = errorNo;
            this.returnCode = returnCode;
            Content = content;
        }

        public void SetFunction(int value) { function = value; }
        public int GetFunction() { return function; }
        public void SetPacketType(int value) { packetType = value; }
        public void SetPacketId(int value) { packetId = value; }
        public int GetPacketId() { return packetId; }
        public int GetErrorNo() { return errorNo; }
        public int GetReturnCode() { return returnCode; }

        public unsafe void SetContent(void* data, int length)
        {
            Content = new byte[length];
            Marshal.Copy(new IntPtr(data), Content, 0, length);
        }

        public unsafe void* GetContent(int* length)
        {
            *length = Content.Length;
            Dispose();
            buffer = Marshal.AllocHGlobal(Math.Max(1, Content.Length));
            Marshal.Copy(Content, 0, buffer, Content.Length);
            return buffer.ToPointer();
        }

        public void Dispose()
        {
            if (buffer != IntPtr.Zero) Marshal.FreeHGlobal(buffer);
            buffer = IntPtr.Zero;
        }
    }

    public class CT2Packer : IDisposable
    {
        private readonly List<string> fields = new List<string>();
        private readonly List<string> values = new List<string>();
        private IntPtr buffer;
        private int length;

        public CT2Packer(int version) { }

        public void BeginPack()
        {
            fields.Clear();
            values.Clear();
        }

        /// <summary>
        /// Only the name is kept; type, width and scale are ignored, so every field is stored as
        /// text. The T2 packer records each field's type and width with it.
        /// </summary>
        public int AddField(string name, sbyte type, int width, int scale)
        {
            fields.Add(name);
            return 0;
        }

        public int AddStr(string value) { values.Add(value ?? ""); return 0; }
        public int AddInt(int value) { values.Add(value.ToString(CultureInfo.InvariantCulture)); return 0; }
        public int AddDouble(double value) { values.Add(value.ToString("R", CultureInfo.InvariantCulture)); return 0; }

        /// <summary>Lays the fields and their values out as one dataset.</summary>
        public void EndPack()
        {
            Dispose();
            var bytes = Pack(fields, values);
            length = bytes.Length;
            buffer = Marshal.AllocHGlobal(Math.Max(1, length));
            Marshal.Copy(bytes, 0, buffer, length);
        }

        internal static byte[] Pack(IEnumerable<string> fields, IEnumerable<string> values)
        {
            return Encoding.UTF8.GetBytes(string.Join("\x1", fields) + "\x2" + string.Join("\x1", values));
        }

        internal byte[] ToArray()
        {
            var bytes = new byte[length];
            Marshal.Copy(buffer, bytes, 0, length);
            return bytes;
        }

        public unsafe void* GetPackBuf() { return buffer.ToPointer(); }
        public int GetPackLen() { return length; }

        public void Dispose()
        {
            if (buffer != IntPtr.Zero) Marshal.FreeHGlobal(buffer);
            buffer = IntPtr.Zero;
        }
    }

    public class CT2UnPacker : IDisposable
    {
        private readonly List<string[][]> datasets = new List<string[][]>();
        private string[][] current = new string[0][];
        private int row = 1;

        /// <summary>Reads datasets of "fields \x2 row \x2 row ..." separated by \x3.</summary>
        public unsafe CT2UnPacker(void* data, uint length)
        {
            var bytes = new byte[length];
            if (length > 0) Marshal.Copy(new IntPtr(data), bytes, 0, (int)length);
            Read(bytes);
        }

        internal CT2UnPacker(byte[] bytes)
        {
            Read(bytes);
        }

        private void Read(byte[] bytes)
        {
            foreach (var set in Encoding.UTF8.GetString(bytes).Split('\x3'))
                datasets.Add(set.Split('\x2').Select(r => r.Split('\x1')).ToArray());
            SetCurrentDatasetByIndex(0);
        }

        public int SetCurrentDatasetByIndex(int index)
        {
            if (index < 0 || index >= datasets.Count) return -1;
            current = datasets[index];
            row = 1;
            return 0;
        }

        /// <summary>Moves to the given row, 1 being the first.</summary>
        public int Go(int index)
        {
            row = index;
            return 0;
        }

        public string GetStr(string name)
        {
            int i = current.Length > 0 ? Array.IndexOf(current[0], name) : -1;
            if (i < 0 || row >= current.Length || i >= current[row].Length) return "";
            return current[row][i];
        }

        public int GetInt(string name)
        {
            int value;
            int.TryParse(GetStr(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public double GetDouble(string name)
        {
            double value;
            double.TryParse(GetStr(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public void Dispose() { }
    }
}
