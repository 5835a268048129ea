/*
 * Movement states of the runner, numbered implicitly from Running at 0 up to RampWalk at 18. COUNT
 * is therefore 19, equal to the number of states before it.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003B5")]
    public enum MOVEMENTSTATE : int
    {
        [Il2CppDummyDll.Token(Token = "0x4002287")]
        Running,
        [Il2CppDummyDll.Token(Token = "0x4002288")]
        Jumping,
        [Il2CppDummyDll.Token(Token = "0x4002289")]
        Dropping,
        [Il2CppDummyDll.Token(Token = "0x400228A")]
        Sliding,
        [Il2CppDummyDll.Token(Token = "0x400228B")]
        QuickLanding,
        [Il2CppDummyDll.Token(Token = "0x400228C")]
        Rolling,
        [Il2CppDummyDll.Token(Token = "0x400228D")]
        FreeFalling,
        [Il2CppDummyDll.Token(Token = "0x400228E")]
        WallRun,
        [Il2CppDummyDll.Token(Token = "0x400228F")]
        WallClimb,
        [Il2CppDummyDll.Token(Token = "0x4002290")]
        Resuming,
        [Il2CppDummyDll.Token(Token = "0x4002291")]
        Dead,
        [Il2CppDummyDll.Token(Token = "0x4002292")]
        Lifting,
        [Il2CppDummyDll.Token(Token = "0x4002293")]
        Zipline,
        [Il2CppDummyDll.Token(Token = "0x4002294")]
        Stumble,
        [Il2CppDummyDll.Token(Token = "0x4002295")]
        BounceLand,
        [Il2CppDummyDll.Token(Token = "0x4002296")]
        H1Jump,
        /// <summary>
        /// Idle, LaneChange and RampWalk are 16, 17 and 18. A new state added directly before COUNT
        /// keeps COUNT equal to the number of states, while one inserted earlier shifts every later
        /// value by one.
        /// </summary>
        Idle,
        LaneChange,
        RampWalk,
        [Il2CppDummyDll.Token(Token = "0x4002297")]
        COUNT
    }
}
