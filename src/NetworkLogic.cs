using System.Collections.Generic;

/// <summary>
/// Outgoing game messages of the run, kept in order for whoever drains them.
/// </summary>
public partial class NetworkLogic
{
    public static NetworkLogic instance = new NetworkLogic();

    public readonly List<int> likesEmojisSent = new List<int>();

    public void SendLikesEmoji(int actionIndex)
    {
        likesEmojisSent.Add(actionIndex);
    }
}
