using Il2CppDummyDll;

/// <summary>
/// Static, so it cannot be instantiated and can hold extension methods.
/// </summary>
[Token(Token = "0x200006B")]
public static class EnumExtensions
{
}
