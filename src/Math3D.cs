/*
 * Vector helpers built on Unity's Vector3: normals, projection onto a line, a 2D line
 * intersection, lead-aim prediction, random and direction vectors, and a struct that grows an
 * axis-aligned box. The methods are pure functions except for the box struct; FirstOrderIntercept
 * relies on FirstOrderInterceptTime to solve for the flight time. BoundsCalculator keeps a running
 * min and max per axis, so it expects ResetBounds, then any number of point additions, then Finish
 * once, before the center, size or Bounds are read.
 */
using UnityEngine;

public static class Math3D
{
    /// <summary>
    /// The sign of the result follows the order of U and V, since the cross product is
    /// anti-commutative; parallel or zero inputs give a zero-length cross product.
    /// </summary>
    public static Vector3 calcNormal(Vector3 U, Vector3 V)
    {
        return Vector3.Cross(U, V).normalized;
    }

    /// <summary>
    /// The edges are v1 to v2 and v2 to v3, so swapping the winding order of the three points flips
    /// the normal.
    /// </summary>
    public static Vector3 calcNormal(Vector3 v1, Vector3 v2, Vector3 v3)
    {
        Vector3 U = v2 - v1;
        Vector3 V = v3 - v2;

        return calcNormal(U, V);
    }


    /// <summary>
    /// The result is a true perpendicular foot only when lineDirection has unit length, because the
    /// dot product is used directly as the distance along the line.
    /// </summary>
    public static Vector3 GetClosestPointOnLine(Vector3 linePoint, Vector3 lineDirection, Vector3 point)
    {
        var dotp = Vector3.Dot(point - linePoint, lineDirection);
        return linePoint + lineDirection * dotp;
    }

    /// <summary>
    /// Only x and y are used; lineVec1 and lineVec2 enter the formulas as the second point of each
    /// line, so each line is written as a x + b y = c.
    /// </summary>
    public static bool LineLineIntersection(out Vector3 intersection, Vector3 linePoint1, Vector3 lineVec1, Vector3 linePoint2, Vector3 lineVec2)
    {
        //Line1
        //A1 = y2 - y1
        float a1 = lineVec1.y - linePoint1.y;
        //B1 = x1 - x2
        float b1 = linePoint1.x - lineVec1.x;
        //C1 = (y2 - y1)*x1 + (x1-x2)*y1
        float c1 = (lineVec1.y - linePoint1.y) * linePoint1.x + (linePoint1.x - lineVec1.x) * linePoint1.y;

        //Line2
        //A2 = y4 - y3
        float a2 = lineVec2.y - linePoint2.y;
        //B2 = x3 - x4
        float b2 = linePoint2.x - lineVec2.x;
        //C2 = (y4 - y3)*x3 + (x3-x4)*y3
        float c2 = (lineVec2.y - linePoint2.y) * linePoint2.x + (linePoint2.x - lineVec2.x) * linePoint2.y;

        // This is the determinant of the 2x2 system formed by the two line equations; Cramer's
        // rule then gives x and y.
        float d = a1 * b2 - a2 * b1;

        // Only an exact zero counts as parallel or coincident.
        if (d == 0)
        {
            //Lines are parallel
            intersection = Vector3.zero;
            return false;
        }
        else
        {
            float x = (b2 * c1 - b1 * c2) / d;
            float y = (a1 * c2 - a2 * c1) / d;
            // The z of the result is copied from linePoint1, not computed.
            intersection = new Vector3(x, y, linePoint1.z);
            return true;
        }
    }

    #region AimHelpers

    /// <summary>
    /// Position of a target Gameobject of a shooter Gameobject  
    /// Use the ShooterPosition, ShooterVelocity, 
    /// </summary>
    /// <param name="shooterPosition">Shooter Position</param>
    /// <param name="shooterVelocity">Shooter Velocity</param>
    /// <param name="shotSpeed">Shot Speed</param>
    /// <param name="targetPosition">Target Position</param>
    /// <param name="targetVelocity">Target Velocity</param>
    /// <returns>FirstOrderIntercept</returns>
    public static Vector3 FirstOrderIntercept(Vector3 shooterPosition, Vector3 shooterVelocity, float shotSpeed, Vector3 targetPosition, Vector3 targetVelocity)
    {
        // The problem is solved in the shooter's frame, so the shooter's own velocity is removed
        // from the target's.
        Vector3 targetRelativePosition = targetPosition - shooterPosition;
        Vector3 targetRelativeVelocity = targetVelocity - shooterVelocity;
        float t = FirstOrderInterceptTime(shotSpeed, targetRelativePosition, targetRelativeVelocity)
      ;
        // When no intercept exists the time is 0, and the target's current position is returned.
        return targetPosition + t * (targetRelativeVelocity);
    }


    /// <summary>
    /// Get the time which the target shoul be followed.
    /// </summary>
    /// <param name="shotSpeed"></param>
    /// <param name="targetRelativePosition"></param>
    /// <param name="targetRelativeVelocity"></param>
    /// <returns>FirstOrderInterceptTime</returns>
    public static float FirstOrderInterceptTime(float shotSpeed, Vector3 targetRelativePosition, Vector3 targetRelativeVelocity)
    {
        // Solves |P + V t| = shotSpeed · t for t, that is (V·V - s²) t² + 2 (V·P) t + P·P = 0,
        // with P as the relative position and V as the relative velocity.
        float velocitySquared = targetRelativeVelocity.sqrMagnitude;
        // A target that is almost still relative to the shooter is aimed at where it is now.
        if (velocitySquared < .001f)
            return 0f;

        float a = velocitySquared - shotSpeed * shotSpeed;

        //handle similar velocities
        if (Mathf.Abs(a) < .001F)
        {
            float t = -targetRelativePosition.sqrMagnitude /
              (
                2f * Vector3.Dot
                (
                  targetRelativeVelocity,
                  targetRelativePosition
                )
              );
            return Mathf.Max(t, 0f); //don't shoot back in time
        }

        float b = 2f * Vector3.Dot(targetRelativeVelocity, targetRelativePosition);
        float c = targetRelativePosition.sqrMagnitude;
        float determinant = b * b - 4f * a * c;

        // Example: P = (10,0,0), V = (0,3,0), s = 5 gives a = -16, b = 0, c = 100 and a
        // determinant of 6400, so t1 = -2.5 and t2 = 2.5. The method returns 2.5, where the target
        // at (10,7.5,0) is 12.5 away, equal to 5 × 2.5.
        if (determinant > 0f)
        { //determinant > 0; two intercept paths
            float t1 = (-b + Mathf.Sqrt(determinant)) / (2f * a),
             t2 = (-b - Mathf.Sqrt(determinant)) / (2f * a);
            if (t1 > 0f)
            {
                if (t2 > 0f)
                    return Mathf.Min(t1, t2); //both are positive
                else
                    return t1; //only t1 is positive
            }
            else
                return Mathf.Max(t2, 0f); //don't shoot back in time
        }
        else if (determinant < 0f) //determinant < 0; no intercept path
            return 0f;
        else //determinant = 0; one intercept path, pretty much never happens
            return Mathf.Max(-b / (2f * a), 0f); //don't shoot back in time
    }
    #endregion

    #region Random Vector3

    /// <summary>
    /// Each axis is uniform in [-1, 1] and the result is not normalized, so its length ranges from
    /// 0 to about 1.73.
    /// </summary>
    public static Vector3 ReturnRandomVector3Direction()
    {
        Vector3 _RandomVector3Direction = new Vector3(0, 0, 0);

        _RandomVector3Direction += Vector3.forward * UnityEngine.Random.Range(-1f, 1f);
        _RandomVector3Direction += Vector3.right * UnityEngine.Random.Range(-1f, 1f);
        _RandomVector3Direction += Vector3.up * UnityEngine.Random.Range(-1f, 1f);

        return _RandomVector3Direction;
    }

    #endregion

    #region Vector3 Direction
    public static Vector3 GeVector3Direction(Transform source, Transform target)
    {
        return (target.position - source.position).normalized;
    }

    /// <summary>
    /// The subtraction is source minus target, so the unit vector points from target toward source.
    /// </summary>
    public static Vector3 GetVector3Direction(Vector3 source, Vector3 target)
    {
        Vector3 vector3Direction = (source - target);
        vector3Direction = (source - target).normalized;

        return vector3Direction;
    }
    #endregion
    #region BoundsCalculator
    /// <summary>
    /// The six fields are the running per-axis extremes.
    /// </summary>
    public struct BoundsCalculator
    {

        public float BoundsMinX;
        public float BoundsMaxX;
        public float BoundsMinY;
        public float BoundsMaxY;
        public float BoundsMinZ;
        public float BoundsMaxZ;

        /// <summary>
        /// The fields of a new struct are zero, so without this reset the box would always contain
        /// the origin.
        /// </summary>
        public void ResetBounds()
        {
            BoundsMinX = BoundsMinY = BoundsMinZ = 999999;
            BoundsMaxX = BoundsMaxY = BoundsMaxZ = -999999;
        }

        /// <summary>
        /// Min and max are checked separately, so the first point added after a reset sets both.
        /// </summary>
        public void AddPoint(Vector3 point)
        {
            if (BoundsMinX > point.x)
                BoundsMinX = point.x;

            if (BoundsMinY > point.y)
                BoundsMinY = point.y;

            if (BoundsMinZ > point.z)
                BoundsMinZ = point.z;

            if (BoundsMaxX < point.x)
                BoundsMaxX = point.x;

            if (BoundsMaxY < point.y)
                BoundsMaxY = point.y;

            if (BoundsMaxZ < point.z)
                BoundsMaxZ = point.z;
        }

        /// <summary>
        /// The eight corners of the local box are transformed, so a rotated box gives the
        /// axis-aligned box that encloses it. MultiplyPoint3x4 ignores the projective row of the
        /// matrix.
        /// </summary>
        public void AddPointsFromBounds(Matrix4x4 matrix, Bounds bounds)
        {
            Vector3 center = bounds.center;

            // 8 points
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(bounds.extents.x, bounds.extents.y, bounds.extents.z)));
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(bounds.extents.x, bounds.extents.y, -bounds.extents.z)));
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(bounds.extents.x, -bounds.extents.y, -bounds.extents.z)));
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(bounds.extents.x, -bounds.extents.y, bounds.extents.z)));

            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(-bounds.extents.x, bounds.extents.y, bounds.extents.z)));
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(-bounds.extents.x, bounds.extents.y, -bounds.extents.z)));
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(-bounds.extents.x, -bounds.extents.y, -bounds.extents.z)));
            AddPoint(matrix.MultiplyPoint3x4(center + new Vector3(-bounds.extents.x, -bounds.extents.y, bounds.extents.z)));
        }

        /// <summary>
        /// Each side is padded by 1% of the mean side length. For sides 2, 4 and 6 the margin is
        /// 0.04 per face. Calling Finish again pads the box again.
        /// </summary>
        public void Finish()
        {
            // Add the little extra
            float xLength = BoundsMaxX - BoundsMinX;
            float yLength = BoundsMaxY - BoundsMinY;
            float zLength = BoundsMaxZ - BoundsMinZ;

            float marginBoxScale = 0.01f;
            float marginBox = ((xLength + yLength + zLength) / 3f) * marginBoxScale;

            BoundsMinX -= marginBox;
            BoundsMaxX += marginBox;

            BoundsMinY -= marginBox;
            BoundsMaxY += marginBox;

            BoundsMinZ -= marginBox;
            BoundsMaxZ += marginBox;
        }

        public Vector3 GetCenter()
        {
            return new Vector3(
                BoundsMinX + ((BoundsMaxX - BoundsMinX) / 2f),
                BoundsMinY + ((BoundsMaxY - BoundsMinY) / 2f),
                BoundsMinZ + ((BoundsMaxZ - BoundsMinZ) / 2f)
            );
        }

        public Vector3 GetSize()
        {
            float xSize = BoundsMaxX - BoundsMinX;
            float ySize = BoundsMaxY - BoundsMinY;
            float zSize = BoundsMaxZ - BoundsMinZ;

            return new Vector3(xSize, ySize, zSize);
        }

        /// <summary>
        /// Unity's Bounds takes the full size, not the half extents, so GetSize can be passed as it
        /// is.
        /// </summary>
        public Bounds GetBounds()
        {
            return new Bounds(GetCenter(), GetSize());
        }
    }
    #endregion
}
