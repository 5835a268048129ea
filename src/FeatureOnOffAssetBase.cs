/*
 * An empty ScriptableObject base class that adds no fields or methods.
 */
using UnityEngine;

public class FeatureOnOffAssetBase : ScriptableObject
{
}
