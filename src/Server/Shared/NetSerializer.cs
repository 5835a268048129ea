/*
 * Turns a MetaData object into a byte array; any other type is rejected with
 * NotSupportedException.
 */
using System;
using Network;
using Prirarix.GhostData;

namespace Server.Shared
{
    public static class NetSerializer
    {
        public static byte[] SerializeObject<T>(T obj)
        {
            if (obj is MetaData metaData)
            {
                ByteData byteData = new ByteData(new byte[1024]);
                byteData.reset();
                metaData.Serialize(byteData, 0);
                // Only the first len bytes written are returned, not the whole 1024-byte buffer.
                return byteData.GetBytes(0, byteData.len);
            }
            throw new NotSupportedException("NetSerializer: " + typeof(T).Name);
        }
    }
}
