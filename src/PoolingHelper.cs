/// <summary>
/// Distances used when placing pooled objects.
/// </summary>
public partial class PoolingHelper
{
    public static PoolingHelper instance = new PoolingHelper();

    public float rotoHoleCheckDistance;
}
