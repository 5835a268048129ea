/*
 * Stages of setting up and tearing down a level, as an int whose values rise in the order listed,
 * so comparing two states numerically tells which one comes later.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x2000381")]
    public enum LevelInitializeState : int
    {
        [Il2CppDummyDll.Token(Token = "0x4001EC5")]
        NotStarted = 0,
        [Il2CppDummyDll.Token(Token = "0x4001EC6")]
        Started = 1,
        [Il2CppDummyDll.Token(Token = "0x4001EC7")]
        InstantiatingCharacter = 20,
        [Il2CppDummyDll.Token(Token = "0x4001EC8")]
        CharacterInstantiated = 30,
        [Il2CppDummyDll.Token(Token = "0x4001EC9")]
        PredefinedBlocksChecked = 500,
        [Il2CppDummyDll.Token(Token = "0x4001ECA")]
        MissionPrefabsLoaded = 1000,
        [Il2CppDummyDll.Token(Token = "0x4001ECB")]
        EnablingCharacter = 9000,
        [Il2CppDummyDll.Token(Token = "0x4001ECC")]
        Done = 10000,
        /// <summary>
        /// JobsDone is 10005, above Done at 10000. The gaps between all the values leave room to
        /// add stages in between without renumbering.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001ECD")]
        JobsDone = 10005,
        [Il2CppDummyDll.Token(Token = "0x4001ECE")]
        CleanupStart = 10010,
        [Il2CppDummyDll.Token(Token = "0x4001ECF")]
        CleanupDone = 10020
    }
}
