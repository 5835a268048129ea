/*
 * Directions of movement, numbered implicitly as ints from None at 0 to ConvertSpeedToLanes at 7.
 * None is the zero default, so an unset field reads as no direction.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003AD")]
    public enum MovementDirection : int
    {
        [Il2CppDummyDll.Token(Token = "0x4002253")]
        None,
        [Il2CppDummyDll.Token(Token = "0x4002254")]
        Towards,
        [Il2CppDummyDll.Token(Token = "0x4002255")]
        Right,
        [Il2CppDummyDll.Token(Token = "0x4002256")]
        Left,
        [Il2CppDummyDll.Token(Token = "0x4002257")]
        Up,
        [Il2CppDummyDll.Token(Token = "0x4002258")]
        Down,
        [Il2CppDummyDll.Token(Token = "0x4002259")]
        Forward,
        [Il2CppDummyDll.Token(Token = "0x400225A")]
        ConvertSpeedToLanes
    }
}
