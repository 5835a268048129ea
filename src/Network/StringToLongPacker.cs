/*
 * Declares packing of strings into long values and back, with byte and long scratch arrays; as
 * shown, each method returns 0, null or nothing.
 */
using UnityEngine;


namespace Network
{
    public class StringToLongPacker
    {
        private readonly byte[] arr;

        private readonly long[] arrLong;

        public long pack(string s) { return 0L; }

        public string unpack(long l)
        {
            return null;
        }

        public void PackLongAsciiStringToLongs(string s, long[] output)
        {
        }

        public string UnpackLongAsciiString(long[] input)
        {
            return null;
        }
    }
}
