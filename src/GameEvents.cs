/// <summary>
/// Currency totals of the running game.
/// </summary>
public static partial class GameEvents
{
    public static int currency;
    public static int lifetimeCurrency;
    public static int lifetimeCells;
}
