/*
 * Marks a GameObject as a zipline start or end piece; ExecuteInEditMode makes its Start and
 * OnDisable run in the editor as well as in play. Start and end pieces sit in static lists shared
 * by every instance, and each piece has its own myEndPieces list. The static Init, AddLine and
 * InitLine coroutine work from piece pairs or positions to build lines under a parent Transform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class Zipline : MonoBehaviour
{
    public bool isStartPiece;
    public Vector3 lineOrigin;

    [System.NonSerialized] public int index;
    private static List<Zipline> startPieces;
    private static List<Zipline> endPieces;
    private List<Zipline> myEndPieces;

    private Vector3 startPosition;
    private Vector3 realPosition;

    private void Start()
    {
    }

    private void OnDisable()
    {
    }

    public void CheckEndPieces()
    {
    }

    public Vector3 GetEndPosition()
    {
        return default;
    }

    public Vector3 GetStartPosition()
    {
        return default;
    }

    public Vector3 GetPositionRelative(Vector3 origin)
    {
        return default;
    }

    public static void Init()
    {
    }

    private static void AddLine(Zipline start, Zipline end)
    {
    }

    private static IEnumerator InitLine(Transform parent, Vector3 startPos, Vector3 endPos)
    {
        return null;
    }

    /// <summary>
    /// Runs once before the type is first used, setting up the static state.
    /// </summary>
    static Zipline()
    {
    }
}
