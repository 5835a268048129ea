// Stand-in for Cinemachine 2 (headless): SignalSourceAsset, the base of impulse signal assets.
using UnityEngine;

namespace Cinemachine
{
    public abstract partial class SignalSourceAsset : ScriptableObject
    {
    }
}
