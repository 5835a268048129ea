/*
 * Bit flags describing a lane's state, packed into a 16-bit value. Each named member except All is
 * a single bit from 1 to 2048, so members combine with | and are tested with &; for example, Jump
 * | Slide is 48.
 */
using System;

namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x2000382"), Flags]
    public enum LaneStateFlags : ushort
    {
        [Il2CppDummyDll.Token(Token = "0x4001ED1")]
        OutOfBounds = 1,
        [Il2CppDummyDll.Token(Token = "0x4001ED2")]
        Empty = 2,
        [Il2CppDummyDll.Token(Token = "0x4001ED3")]
        Ramp = 4,
        [Il2CppDummyDll.Token(Token = "0x4001ED4")]
        Hole = 8,
        [Il2CppDummyDll.Token(Token = "0x4001ED5")]
        Jump = 16,
        [Il2CppDummyDll.Token(Token = "0x4001ED6")]
        Slide = 32,
        [Il2CppDummyDll.Token(Token = "0x4001ED7")]
        OnHighGround = 64,
        [Il2CppDummyDll.Token(Token = "0x4001ED8")]
        IsBad = 128,
        [Il2CppDummyDll.Token(Token = "0x4001ED9")]
        Trampoline = 256,
        [Il2CppDummyDll.Token(Token = "0x4001EDA")]
        QuicklandCantReachObstacle = 512,
        [Il2CppDummyDll.Token(Token = "0x4001EDB")]
        QuicklandToTopOfObstacle = 1024,
        [Il2CppDummyDll.Token(Token = "0x4001EDC")]
        LandToTopOfObstacle = 2048,
        /// <summary>
        /// All is 65535, which sets all 16 bits, including the four above 2048 that no member
        /// names.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001EDD")]
        All = 65535
    }
}
