/*
 * Loads one decoded byte table from an embedded manifest resource and returns UTF-16 strings from
 * it by offset, each stored behind a big-endian length prefix.
 */
using System.Reflection;
using System.IO;
using System.Text;
using System.Resources;
using System;

namespace A
{
    internal class StringTable
    {
        internal static byte[] data;
        static StringTable()
        {
            if (data == null)
            {
                // The resource name is held as Base64 text and decoded to UTF-8 before lookup.
                string resourceName = "UG93ZXJPYmplY3RzLlBvd2VyTWFpbENoaW1wLlNMUG93ZXJPYmplY3RzLlBvd2VyTWFpbENoaW1wLlNM";
                byte[] bytes = Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                data = ResourceDecoder.Decode(stream);
            }
        }

        internal static string GetString(int offset)
        {
            int length = 0;
            // High bit clear means a one-byte length, 0 to 127.
            if ((data[offset] & 128) == 0)
            {
                length = data[offset];
                offset++;
            }
            else
            {
                // Bits 10 mean a two-byte length, for example 0x81 0x02 gives 258.
                if ((data[offset] & 64) == 0)
                {
                    length = ((data[offset] & 0x7f) << 8);
                    length |= data[offset + 1];
                    offset += 2;
                }
                else
                {
                    // Bits 11 take the low six bits plus three more bytes.
                    length = ((data[offset] & 63) << 24);
                    length |= (data[offset + 1] << 16);
                    length |= (data[offset + 2] << 8);
                    length |= data[offset + 3];
                    offset += 4;
                }
            }
            if (length < 1) return string.Empty;
            // The length counts bytes, not characters.
            string text = System.Text.Encoding.Unicode.GetString(data, offset, length);
            // Interning gives repeated reads of one offset a shared string instance.
            return string.Intern(text);
        }
    }
}
