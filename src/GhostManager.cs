/// <summary>
/// Ghost data bookkeeping: whether the source is still loading its ghosts from Awake, and how many
/// ghost datas were downloaded.
/// </summary>
public partial class GhostManager
{
    public partial class Source
    {
        public bool isLoadingFromAwake;
    }

    public static GhostManager instance = new GhostManager();

    public Source ghostManagerSource = new Source();
    public int downloadedDatas;
}
