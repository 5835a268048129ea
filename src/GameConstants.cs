public static partial class GameConstants
{
    /// <summary>
    /// Row id of a record not yet stored; the database assigns the real one.
    /// </summary>
    public const long AUTOINCREMENT = 0;
}
