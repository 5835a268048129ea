/*
 * Obstacle heights in one byte: OneLayer is 0 and the default, and TwoLayers is 1.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003B2")]
    public enum OBSTACLEHEIGHT : byte
    {
        [Il2CppDummyDll.Token(Token = "0x4002276")]
        OneLayer,
        [Il2CppDummyDll.Token(Token = "0x4002277")]
        TwoLayers
    }
}
