/*
 * Bit flags for obstacle properties in an int, with None at 0 and each named flag a single bit
 * from 2 to 128. The bit value 1 has no name.
 */
using System;

namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x200038F"), Flags]
    public enum ObstaclePropertFlags : int
    {
        [Il2CppDummyDll.Token(Token = "0x4001F72")]
        None = 0,
        [Il2CppDummyDll.Token(Token = "0x4001F73")]
        RandomizeLane = 2,
        [Il2CppDummyDll.Token(Token = "0x4001F74")]
        DisableShadow = 4,
        [Il2CppDummyDll.Token(Token = "0x4001F75")]
        CustomPosition = 8,
        [Il2CppDummyDll.Token(Token = "0x4001F76")]
        CannotCollide = 16,
        [Il2CppDummyDll.Token(Token = "0x4001F77")]
        MimicLanePart = 32,
        [Il2CppDummyDll.Token(Token = "0x4001F78")]
        CanSink = 64,
        [Il2CppDummyDll.Token(Token = "0x4001F79")]
        RandomizedObject = 128,
        /// <summary>
        /// Any is -1, which sets all 32 bits, so it includes every flag above and every unnamed
        /// bit.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001F7A")]
        Any = -1
    }
}
