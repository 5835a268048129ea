/*
 * Models a grid of CountRows by CountCols lanes, each holding a run of slices along the world Z
 * axis. A slice records a start, a distance and a field, ground and force-change type, so a lane
 * ahead can be described as typed segments. LaneInfo entries, set in the inspector, give each lane
 * an offset and default types, and LaneSlices keeps a lane's slice array with its near and far Z
 * bounds. Pairs of ray entry and exit Z values are carried as RaycastHitEntryExit entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PathSliceBuilder : MonoBehaviour
{
	public const int CountRows = 5;
	/// <summary>
	/// Together with CountRows this fixes the lane grid at 5 × 3 = 15 lanes.
	/// </summary>
	public const int CountCols = 3;

	public static class SetOfLane
	{
		// Two vehicles per row of the grid, so row indexes wrap every CountRows rows.
		public const int VEHICLE_COUNT_IN_PATH = CountRows * 2;
	}

	/// <summary>
	/// NonSerialized keeps Unity from saving this public value with the scene, so it starts at its
	/// default on each load and is only set from code.
	/// </summary>
	[NonSerialized] public float LimitNearZ;

	public float LimitFarZ
	{
		get
		{
			return 0f;
		}
	}

	private void Awake() { }

	private void Start() { }

	private void Update() { }

	private void InitSlices(int row, int col) { }

	public void ResetToNewYHeight(float posY) { }

	public void ResetToNewYHeightAndZPos(float posY, float posZ) { }

	private void SortRaycastHits(int countHit, List<RaycastHitEntryExit> outList, int row, int col, float startZ, float distanceAvailable) { }

	private void DoStep() { }

	private int TryStep(int row, int col)
	{
		return 0;
	}

	private static int Array2dTo1d(int row, int col, int width)
	{
		return 0;
	}
	
	private static void Array1dTo2d(int index, int width, out int row, out int col)
	{
		row = 0;
		col = 0;
	}
	
	public void GetRowColFromWorldPos(Vector3 worldPos, out int row, out int col)
	{
		row = 0;
		col = 0;
	}

	
	public static Vector3 WorldPositionFromRowCol(int row, int col, float z) { return default; }

	/// <summary>
	/// Builds a new PathSlice from this builder and the given row on every call; nothing is cached.
	/// </summary>
	public PathSlice GetPathSlice(int row) => new PathSlice(this, row);

    [NonSerialized] public int noSliceBelowErrorPrinted;
    /// <summary>
    /// Static, so one reference is shared by every PathSliceBuilder.
    /// </summary>
    public static PathSliceBuilder Instance;

	[NonSerialized] public float FollowTargetZOverride;
	public Transform FollowTargetZ;
	public bool PrintDebugs;
	public bool DebugDrawsEditor;
	public bool ResetEditor;
	public bool DoOneStep;
	public bool DebugMe;
	public float MaxDistanceAfterTarget;
	public float RayDistance;
	public float YOffset;
	/// <summary>
	/// Range only limits the inspector slider to 1–10; values assigned from code are not clamped.
	/// </summary>
	[Range(1f, 10f)] public float MinSpaceForGoodSlice;
	[Range(0.1f, 10f)] public float GizmosCubeWidth;
	[Range(0.1f, 10f)] public float GizmosCubeHeight;
	[Range(0f, 1f)] public float GizmosCubeAlpha;
	[Range(0f, 10f)] public float GizmosSpacingBetweenSlices;
	public int UseOnlyRow;
	public int UseOnlyCol;
	public LaneInfo[] LaneInfos;
	[NonSerialized] public float DelaySeconds;
	[NonSerialized] public Transform MyTransform;

	[NonSerialized] private Collider[] resultCols;
	[NonSerialized] private RaycastHit[] RaycastResults;
	/// <summary>
	/// Unity does not serialize multidimensional arrays, so this grid is never saved with the scene
	/// and has to be filled from code.
	/// </summary>
	public LaneSlices[,] MyLaneSlices;
	private List<RaycastHitEntryExit> ListEntryExit;

	private int CurrentRow;
	private int CurrentCol;
	private float DeltaTimeAccumulated;
	private int somethingDone;

	private const string DP = "PathSliceBuilder - ";

	public struct LaneSlices
	{
		/// <summary>
		/// Upper bound on the slices a lane keeps; the Slices and StartPosZ arrays are not sized
		/// here.
		/// </summary>
		public const int MaxSlices = 50;

		public int Row;
		public int Col;

		public Slice[] Slices;

		public int CountSlices;
		public int SliceIndex;

		public byte NeedReset;
		public Vector3 CurrentPos;
		public float NearZ;
		public float FarZ;

		public float[] StartPosZ;
		internal float InsideColliderAfterZ;
		internal float InsideColliderUntilZ;
		
		public void EndSlice(FieldType nextSliceFieldType, float endPosZ, ForceChange forceChange,
			PathSliceBuilder builder) { }

		public void GrowCurrentSlice(float endZ) { }

		public int FirstSliceIndex()
		{
			return 0;
		}
		
		public int FindSlice(float worldPosZ) { return 0; }
    }

	public struct Slice
	{
		public const float SliceResolution = 1.0f;

		public float StartPosZ
		{
			get
			{
				return 0f;
			}
		}

		internal float MyStartPosZ;

		public float Distance;
		public int CountSnapshots;

		public float ExactEntryPointZ;

		public FieldType MyFieldType;
		public GroundType MyGroundType;
		public ForceChange ForceChange;
		public byte BuildDone;
	}

	public enum FieldType : byte
	{
		Good,
		Great,
		Ramp,
		Bad,
	}

	public enum GroundType : byte
	{
		Grounded,
		Air,
	}

	public enum ForceChange : byte
	{
		None,
		Left,
		Right,
		Up,
		Down,
		Trigger,
	}

	/// <summary>
	/// Holds the Z where a hit begins and the Z where it ends, plus the lane change it forces;
	/// private, so only this class creates them.
	/// </summary>
	private struct RaycastHitEntryExit
	{
		public float EntryZ;
		public float ExitZ;
		public ForceChange ForceChange;

		public RaycastHitEntryExit(float entryZ, float exitZ, ForceChange forceChange)
		{
			EntryZ = entryZ;
			ExitZ = exitZ;
			ForceChange = forceChange;
		}
	}

	/// <summary>
	/// Serializable so Unity shows LaneInfos in the inspector; byte Row and Col hold 0–255, ample
	/// for a 5 by 3 grid.
	/// </summary>
	[Serializable]
	public struct LaneInfo
	{
		public Vector2 Offset;
		public byte Row;
		public byte Col;
		public FieldType DefaultFieldType;
		public GroundType DefaultGroundType;
	}
}
