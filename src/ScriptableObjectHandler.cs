using Prirarix.Base;

/// <summary>
/// Types shared by the game's ScriptableObjects.
/// </summary>
public static partial class ScriptableObjectHandler
{
    public interface IGlobalTypeScriptableObject
    {
        GLOBALTYPE GetGlobalType();
    }
}
