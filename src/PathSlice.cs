using UnityEngine;

/// <summary>
/// One row of PathSliceBuilder's lane grid, as the character's lane-safety checks read it. Rows of this
/// track do not drift sideways, so tMove stays 0 unless set.
/// </summary>
public partial class PathSlice
{
    public const float RowLengthMeters = 5f;

    private readonly PathSliceBuilder builder;
    private readonly int row;
    public float tMove;

    public PathSlice(PathSliceBuilder builder, int row)
    {
        this.builder = builder;
        this.row = row;
    }

    public static int CalcPathSliceRowFromOffsetMeters(float offsetMeters) => Mathf.FloorToInt(offsetMeters / RowLengthMeters);

    /// <summary>
    /// Distance along the lane's slices from its current slice to the first one it collides with (Bad when
    /// stopAtBad, Ramp when rampCollides); fieldType is that slice's type, Good when none comes. capToTrack
    /// keeps the distance within the builder's far limit; besideColumn reads the next column over.
    /// </summary>
    public float DistanceUntilNextCollide(int lane, int rowOffset, int colOffset, bool rampCollides, bool capToTrack, bool stopAtBad, bool besideColumn, out PathSliceBuilder.FieldType fieldType)
    {
        int r = Mathf.Clamp(row + rowOffset, 0, PathSliceBuilder.CountRows - 1);
        int c = Mathf.Clamp(lane + colOffset + (besideColumn ? 1 : 0), 0, PathSliceBuilder.CountCols - 1);
        PathSliceBuilder.LaneSlices laneSlices = builder.MyLaneSlices[r, c];
        float distance = 0f;
        fieldType = PathSliceBuilder.FieldType.Good;
        for (int i = laneSlices.SliceIndex; i < laneSlices.CountSlices; i++)
        {
            PathSliceBuilder.FieldType type = laneSlices.Slices[i].MyFieldType;
            if ((stopAtBad && type == PathSliceBuilder.FieldType.Bad) || (rampCollides && type == PathSliceBuilder.FieldType.Ramp))
            {
                fieldType = type;
                break;
            }
            distance += laneSlices.Slices[i].Distance;
        }
        if (capToTrack)
            distance = Mathf.Min(distance, builder.LimitFarZ - laneSlices.NearZ);
        return distance;
    }
}
