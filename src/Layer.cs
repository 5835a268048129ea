using UnityEngine;

/// <summary>
/// The physics layers the movers tell apart, by the project's layer names.
/// </summary>
public static class Layer
{
    public enum LayerIndex
    {
        Default,
        Ground
    }

    public static LayerIndex GetLayer(int layer)
    {
        return layer == LayerMask.NameToLayer("Ground") ? LayerIndex.Ground : LayerIndex.Default;
    }

    public static int GetLayerMask(LayerIndex index)
    {
        return LayerMask.GetMask(index.ToString());
    }
}
