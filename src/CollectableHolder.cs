/*
 * Tags an object with one lane object type.
 */
using UnityEngine;

public class CollectableHolder : MonoBehaviour
{
    public Enums.LaneObjectType type;
}
