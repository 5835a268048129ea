using UnityEngine;

public static class Math2D
{
    /// <summary>
    ///To rotate vector (or rather a point in space) around the origin (0,0,0) in vector space by given amount of angle. These angle values are in radians. System will complain at first that your x and y are not references, then it will start to expect simple variables when you change them into references
    /// </summary>
    /// <param name="x">The reference x parameter.</param>
    /// <param name="y">The reference y parameter.</param>
    public static void rotate(ref double x, ref double y, double a)
    {
        // x is overwritten on the next step but y still needs its old value, so it is kept here.
        double xtemp = x;
        // Cosine and sine are computed in float, so this double overload is only as precise as
        // float. A positive angle turns counterclockwise, e.g. (1,0) by π/2 gives about (0,1).
        float cosa = (float)Mathf.Cos((float)a);
        float sina = (float)Mathf.Sin((float)a);
        x = cosa * x - sina * y;
        y = sina * xtemp + cosa * y;
    }

    public static void rotatef(ref float x, ref float y, float a)
    {
        float xtemp = x;
        float cosa = (float)Mathf.Cos(a);
        float sina = (float)Mathf.Sin(a);
        x = cosa * x - sina * y;
        y = sina * xtemp + cosa * y;
    }

    public static Vector3 rotated(double x, double y, double a)
    {
        double rx = x;
        float cosa = (float)Mathf.Cos((float)a);
        float sina = (float)Mathf.Sin((float)a);
        rx = cosa * x - sina * y;
        y = sina * x + cosa * y;
        // The 2D y becomes world Z and Y is fixed at 0, so the result lies on the XZ plane.
        return new Vector3((float)rx, 0.0f, (float)y);
    }

    public static Vector3 rotatedf(float x, float y, float a)
    {
        float rx = x;
        float cosa = (float)Mathf.Cos(a);
        float sina = (float)Mathf.Sin(a);
        rx = cosa * x - sina * y;
        y = sina * x + cosa * y;
        return new Vector3(rx, 0.0f, y);
    }

    public static float angleBetweenPoints(Vector2 reference, Vector2 p1, Vector2 p2)
    {
        // Atan2 takes the x difference first, so angles are measured from the +y axis. The
        // difference is not wrapped and can fall anywhere in (-2π, 2π).
        float angle1 = Mathf.Atan2(reference.x - p1.x, reference.y - p1.y);
        float angle2 = Mathf.Atan2(reference.x - p2.x, reference.y - p2.y);
        return angle1 - angle2;
    }


    public static bool isBetween(float x0, float x, float x1)
    {
        // Both ends are excluded: x equal to x0 or x1 returns false.
        return (x > x0) && (x < x1); // no eq
    }


    /// <summary>
    /// Each term is an edge cross product, so only counterclockwise A,B,C pass: (0,0),(1,0),(0,1)
    /// holds (0.2,0.2), but the reverse order never does. minInside is in
    /// edge-length-times-distance units, not plain distance.
    /// </summary>
    public static bool PointInsideTriangle(Vector2 A, Vector2 B, Vector2 C, Vector2 P, float minInside)
    {
        float ABPerp = (P.x - A.x) * (A.y - B.y) + (P.y - A.y) * (B.x - A.x) - minInside;
        float BCPerp = (P.x - B.x) * (B.y - C.y) + (P.y - B.y) * (C.x - B.x) - minInside;
        float CAPerp = (P.x - C.x) * (C.y - A.y) + (P.y - C.y) * (A.x - C.x) - minInside;

        return (ABPerp > 0.0f && BCPerp > 0.0f && CAPerp > 0.0f);
    }


    public static float PointDistanceFromAngledLine(float lineAngleRadians, float pointX, float pointY)
    {
        return PointDistanceFromLine(Mathf.Cos(lineAngleRadians), Mathf.Sin(lineAngleRadians), pointX, pointY);

    }

    public static float PointDistanceFromLine(float lineSlopeX, float lineSlopeY, float pointX, float pointY)
    {
        // Math from: https://stackoverflow.com/questions/2754518/calculate-shortest-path-from-point-to-lines-in-java
        return (Mathf.Abs(lineSlopeY * pointX - lineSlopeX * pointY)) / Mathf.Sqrt(lineSlopeY * lineSlopeY + lineSlopeX * lineSlopeX);

    }

    public static short FloatToShort(float value)
    {
        // Maps [-1,1] to [-32767,32767], truncating toward zero: 0.5 gives 16383, which reads back
        // as about 0.49997. Values outside [-1,1] do not fit in a short.
        return (short)(value * 32767);
    }

    public static float ShortToFloat(short value)
    {
        return ((float)value) / 32767f;
    }

}
