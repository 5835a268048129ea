/*
 * Kinds of lane segment in one byte, with explicit values 0 to 8. Solid is 0 and so the default;
 * HoleStarting, Hole and HoleEnding take 1 to 3 in that order, the four turn kinds take 4 to 7,
 * and Stunt is 8.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003A5")]
    public enum LaneType : byte
    {
        [Il2CppDummyDll.Token(Token = "0x4002210")]
        Solid = 0,
        [Il2CppDummyDll.Token(Token = "0x4002211")]
        HoleStarting = 1,
        [Il2CppDummyDll.Token(Token = "0x4002212")]
        Hole = 2,
        [Il2CppDummyDll.Token(Token = "0x4002213")]
        HoleEnding = 3,
        [Il2CppDummyDll.Token(Token = "0x4002214")]
        Turn_Right = 4,
        [Il2CppDummyDll.Token(Token = "0x4002215")]
        Turn_Left = 5,
        [Il2CppDummyDll.Token(Token = "0x4002216")]
        Turn_From_Right = 6,
        [Il2CppDummyDll.Token(Token = "0x4002217")]
        Turn_From_Left = 7,
        [Il2CppDummyDll.Token(Token = "0x4002218")]
        Stunt = 8
    }
}
