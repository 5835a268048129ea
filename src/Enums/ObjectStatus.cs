/*
 * Statuses of an object in one byte, numbered implicitly from None at 0 to Destroyed at 9. The
 * pairs ToBePooled/Pooled and ToBeDestoyed/Destroyed sit next to each other, with each pending
 * status one below its finished one.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003A7")]
    public enum ObjectStatus : byte
    {
        [Il2CppDummyDll.Token(Token = "0x400221F")]
        None,
        [Il2CppDummyDll.Token(Token = "0x4002220")]
        Ready,
        [Il2CppDummyDll.Token(Token = "0x4002221")]
        Loading,
        [Il2CppDummyDll.Token(Token = "0x4002222")]
        Loaded,
        [Il2CppDummyDll.Token(Token = "0x4002223")]
        Active,
        [Il2CppDummyDll.Token(Token = "0x4002224")]
        Inactive,
        [Il2CppDummyDll.Token(Token = "0x4002225")]
        ToBePooled,
        [Il2CppDummyDll.Token(Token = "0x4002226")]
        Pooled,
        [Il2CppDummyDll.Token(Token = "0x4002227")]
        ToBeDestoyed,
        [Il2CppDummyDll.Token(Token = "0x4002228")]
        Destroyed
    }
}
