/*
 * Database operation codes numbered implicitly from zero; Reserved4 through Reserved10 take the
 * values 4 to 10, so ReadAccounts sits at 11.
 */
namespace Prirarix.Database
{
    public enum ID
    {
        None,
        WriteDummy,
        ReadInt,
        ReadString,
        Reserved4,
        Reserved5,
        Reserved6,
        Reserved7,
        Reserved8,
        Reserved9,
        Reserved10,
        ReadAccounts,
        CreateAccount,
        UpdateAccount,
        ReadClientConfig,
        CreateClientConfig,
        UpdateClientConfig,
        ReadKeyValue,
        CreateKeyValue,
        UpdateKeyValue,
        /// <summary>
        /// Pinned to 23, leaving 20 to 22 unused after UpdateKeyValue at 19; the entries after it
        /// run from 24 up to DumpGhostDatas at 33.
        /// </summary>
        ReadSaveData = 23,
        UpdateSaveData,
        ReadUploadToServer,
        CreateUploadToServer,
        DeleteUploadToServer,
        ReadGhostData,
        CreateGhostData,
        DeleteGhostData,
        CountGhostData,
        ListGhostData,
        DumpGhostDatas,
    }
}
