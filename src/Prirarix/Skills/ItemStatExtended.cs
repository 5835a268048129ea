using System;

namespace Prirarix.Skills
{
    /// <summary>
    /// Extra stat entries of an ItemAsset.
    /// </summary>
    [Serializable]
    public partial struct ItemStatExtended
    {
    }
}
