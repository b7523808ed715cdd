/*
 * Turns a list of convertible values into one hex string; the list-only overload formats the whole
 * list through the length-taking one.
 */
using System.Collections.Generic;
using System.Text;

namespace Device.VALRIFEN.Utility
{
    internal class StringUtilities
    {
        public static string FormatBuffer<T>(IList<T> values)
            where T : System.IConvertible
        {
            if (values != null)
            {
                return FormatBuffer<T>(values, values.Count);
            }
            return string.Empty;
        }

        public static string FormatBuffer<T>(IList<T> values, int length)
            where T : System.IConvertible
        {
            if (values != null)
            {
                StringBuilder sb = new StringBuilder();
                // length must not exceed values.Count; each entry ends with a space, the last one
                // included.
                for (int i = 0; i < length; ++i)
                {
                    // Bytes get two hex digits and other types get four, so byte 10 gives "0x0a "
                    // and ushort 10 gives "0x000a ".
                    if (values[i] is byte)
                    {
                        sb.AppendFormat("0x{0:x2} ", values[i]);
                    }
                    else
                    {
                        sb.AppendFormat("0x{0:x4} ", values[i]);
                    }
                }
                return sb.ToString();
            }
            // A null list yields an empty string rather than throwing.
            return string.Empty;
        }
    }
}
