/*
 * Returns the stream's bytes after a leading flag byte; when that flag has the value 4 set, every
 * returned byte is bitwise inverted.
 */
using System.IO;
using System.Resources;

namespace A
{
    internal class ResourceDecoder
    {
        internal static byte[] Decode(Stream stream)
        {
            byte flags = (byte)stream.ReadByte();
            // The buffer size assumes the stream starts at position zero.
            byte[] buffer = new byte[stream.Length - 1L];
            int bytesRead = stream.Read(buffer, 0, buffer.Length);
            if ((flags & 4) != 0)
            {
                int i = 0;
                int last = buffer.Length - 1;
                for (i = 0; i <= last; i++)
                    buffer[i] = (byte)~buffer[i];
            }
            return buffer;
        }
    }
}
