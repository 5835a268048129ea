/*
 * Per-item level index and upgrade points, tagged with a GLOBALTYPE value.
 */
using Prirarix.Base;

namespace Prirarix.Database
{
    public class ItemStats
    {
        public GLOBALTYPE globalType;
        public int levelIndex;
        public int upgradePoints;
    }
}
