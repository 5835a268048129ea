/// <summary>
/// What the scene being played was loaded for: squad chapter and level, location and race.
/// </summary>
public static partial class SceneSwitcher
{
    public partial class LoadData
    {
        public int squadChapter;
        public int squadLevel;
        public int locationId;
        public int raceId;
    }

    public static LoadData currentLoadData = new LoadData();
}
