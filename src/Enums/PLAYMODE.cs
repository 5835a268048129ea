/*
 * Play modes in one byte: None is 0, free_run, mission_ and multiplayer are 1 to 3, and MAX is 4,
 * one past the last mode.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003A8")]
    public enum PLAYMODE : byte
    {
        [Il2CppDummyDll.Token(Token = "0x400222A")]
        None,
        [Il2CppDummyDll.Token(Token = "0x400222B")]
        free_run,
        [Il2CppDummyDll.Token(Token = "0x400222C")]
        mission_,
        [Il2CppDummyDll.Token(Token = "0x400222D")]
        multiplayer,
        [Il2CppDummyDll.Token(Token = "0x400222E")]
        MAX
    }
}
