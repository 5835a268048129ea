/*
 * Kinds of shared data; only GhostDataPack sits between None and MAX.
 */
namespace Prirarix.Base
{
    public enum SharedDataType
    {
        None,
        GhostDataPack,
    
        MAX
    }
}
