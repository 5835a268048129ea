/*
 * Extension methods that convert strings to and from byte arrays: UTF-8, UTF-16 and Base64.
 */
using System;
using System.Text;

namespace Prirarix
{
    public static class StringBytesExtensions
    {
        public static byte[] StringToBytes(this string s)
        {
            // ASCII text takes one byte per char here, so "ab" gives 2 bytes, against 4 from
            // StringToBytesWide.
            return Encoding.UTF8.GetBytes(s);
        }

        /// <summary>
        /// Two bytes per char (UTF-16, little-endian).
        /// </summary>
        public static byte[] StringToBytesWide(this string s)
        {
            return Encoding.Unicode.GetBytes(s);
        }

        public static byte[] Base64ToBytes(this string s)
        {
            // Throws FormatException when the text is not valid Base64.
            return Convert.FromBase64String(s);
        }

        public static string BytesToStringBase64(this byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }
    }
}
