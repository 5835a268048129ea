/*
 * Spawn point random modes; None, at zero, is the only value.
 */
namespace Prirarix.Base
{
    public enum SpawnPointRandomType
    {
        None,
    }
}
