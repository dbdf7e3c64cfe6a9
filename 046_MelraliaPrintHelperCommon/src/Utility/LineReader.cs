using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melralia.PrintHelper.Common.Utility
{
    /// <summary>
    /// Reads text lines from a stream one byte at a time, so that the stream stays just after the
    /// last line read and the binary body that follows can be copied from it.
    /// </summary>
    public class LineReader
    {
        private readonly Stream _stream;
        private readonly Encoding _encoding;

        public LineReader(Stream stream, Encoding encoding)
        {
            _stream = stream;
            _encoding = encoding;
        }

        /// <summary>The next line without its "\r\n" or "\n"; null at the end of the stream.</summary>
        public string ReadLine()
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = _stream.ReadByte()) != -1)
            {
                if (b == '\n') break;
                bytes.Add((byte)b);
            }
            if (b == -1 && bytes.Count == 0) return null;
            if (bytes.Count > 0 && bytes[bytes.Count - 1] == '\r') bytes.RemoveAt(bytes.Count - 1);
            return _encoding.GetString(bytes.ToArray());
        }
    }

    public static class StreamHelper
    {
        /// <summary>The rest of the stream as bytes.</summary>
        public static byte[] ReadToEnd(Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }

    public static class StringHelper
    {
        /// <summary>The result of a call as JSON {"resultCode":..,"serverMsg":..}.</summary>
        public static Newtonsoft.Json.Linq.JObject ResultToJSON(string resultCode, string serverMsg)
        {
            return new Newtonsoft.Json.Linq.JObject { ["resultCode"] = resultCode, ["serverMsg"] = serverMsg };
        }
    }
}
