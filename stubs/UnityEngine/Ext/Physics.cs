// Stand-in for UnityEngine (headless): Physics queries answered from the active colliders' world-space bounds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public static bool queriesHitTriggers { get; set; } = true;

        internal static Vector3 ClosestPoint(Bounds b, Vector3 p)
        {
            Vector3 lo = b.min, hi = b.max;
            return new Vector3(Math.Clamp(p.x, lo.x, hi.x), Math.Clamp(p.y, lo.y, hi.y), Math.Clamp(p.z, lo.z, hi.z));
        }

        static float SqrDistance(Bounds b, Vector3 p) => (ClosestPoint(b, p) - p).sqrMagnitude;

        internal static Bounds TransformBounds(Matrix4x4 m, Bounds b)
        {
            Vector3 c = m.MultiplyPoint3x4(b.center), e = b.extents;
            var w = new Vector3(
                Math.Abs(m.m00) * e.x + Math.Abs(m.m01) * e.y + Math.Abs(m.m02) * e.z,
                Math.Abs(m.m10) * e.x + Math.Abs(m.m11) * e.y + Math.Abs(m.m12) * e.z,
                Math.Abs(m.m20) * e.x + Math.Abs(m.m21) * e.y + Math.Abs(m.m22) * e.z);
            return new Bounds(c, w * 2f);
        }

        /// <summary>
        /// Every query here works from each collider's world-space axis-aligned bounds, so spheres,
        /// capsules and meshes act as boxes. Only a cast against a rotated BoxCollider uses the
        /// box's own frame. Unity tests the real collider shapes.
        /// </summary>
        internal static List<Collider> Colliders(int layerMask, QueryTriggerInteraction qti)
        {
            bool triggers = qti == QueryTriggerInteraction.Collide || qti == QueryTriggerInteraction.UseGlobal && queriesHitTriggers;
            var list = new List<Collider>();
            Collider.All.RemoveAll(c => c.m_Destroyed);
            foreach (Collider c in Collider.All)
                if (c.Active && (layerMask & (1 << c.gameObject.layer)) != 0 && (triggers || !c.isTrigger)) list.Add(c);
            return list;
        }

        internal static bool RayHit(Collider c, Vector3 origin, Vector3 direction, float maxDistance, out RaycastHit hit) => RayHit(c, c.bounds, origin, direction, maxDistance, out hit);
        static bool RayHit(Collider c, Bounds b, Vector3 origin, Vector3 direction, float maxDistance, out RaycastHit hit)
        {
            hit = default;
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dir[i]) < 1e-12f)
                {
                    if (origin[i] < b.min[i] || origin[i] > b.max[i]) return false;
                    continue;
                }
                float t1 = (b.min[i] - origin[i]) / dir[i], t2 = (b.max[i] - origin[i]) / dir[i];
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                if (t1 > tMin) { tMin = t1; axis = i; }
                if (t2 < tMax) tMax = t2;
            }
            if (axis < 0 || tMin > tMax || tMin < 0f || tMin > maxDistance) return false;
            Vector3 n = Vector3.zero;
            n[axis] = dir[axis] > 0f ? -1f : 1f;
            hit = new RaycastHit { m_Collider = c, distance = tMin, point = origin + dir * tMin, normal = n };
            return true;
        }

        static bool SphereHit(Collider c, Bounds b, Vector3 origin, float radius, Vector3 direction, float maxDistance, out RaycastHit hit)
        {
            hit = default;
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero || SqrDistance(b, origin) <= radius * radius) return false;
            float t = 0f;
            for (int i = 0; i < 200 && t <= maxDistance; i++)
            {
                Vector3 p = origin + dir * t;
                float d = (float)Math.Sqrt(SqrDistance(b, p)) - radius;
                if (d <= 1e-4f)
                {
                    Vector3 q = ClosestPoint(b, p);
                    hit = new RaycastHit { m_Collider = c, distance = t, point = q, normal = (p - q).normalized };
                    return true;
                }
                t += d;
            }
            return false;
        }

        // A rotated box is cast against in its own frame, so a slope answers with its slanted face and normal.
        static bool CastHit(Collider c, Vector3 origin, float radius, Vector3 direction, float maxDistance, out RaycastHit hit)
        {
            Quaternion q = c.transform.rotation;
            if (!(c is BoxCollider box) || q.Equals(Quaternion.identity))
                return radius > 0f ? SphereHit(c, c.bounds, origin, radius, direction, maxDistance, out hit) : RayHit(c, c.bounds, origin, direction, maxDistance, out hit);
            Quaternion inv = Quaternion.Inverse(q);
            Vector3 centre = box.transform.TransformPoint(box.center), scale = box.transform.lossyScale;
            var local = new Bounds(Vector3.zero, new Vector3(Math.Abs(box.size.x * scale.x), Math.Abs(box.size.y * scale.y), Math.Abs(box.size.z * scale.z)));
            bool found = radius > 0f ? SphereHit(c, local, inv * (origin - centre), radius, inv * direction, maxDistance, out hit) : RayHit(c, local, inv * (origin - centre), inv * direction, maxDistance, out hit);
            if (found) { hit.point = centre + q * hit.point; hit.normal = q * hit.normal; }
            return found;
        }

        static float SqrSegmentDistance(Bounds b, Vector3 p0, Vector3 p1)
        {
            float lo = 0f, hi = 1f;
            for (int i = 0; i < 40; i++)
            {
                float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
                if (SqrDistance(b, Vector3.Lerp(p0, p1, m1)) <= SqrDistance(b, Vector3.Lerp(p0, p1, m2))) hi = m2; else lo = m1;
            }
            return SqrDistance(b, Vector3.Lerp(p0, p1, (lo + hi) * 0.5f));
        }

        static RaycastHit[] AllHits(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, QueryTriggerInteraction qti, float radius)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Colliders(layerMask, qti))
                if (CastHit(c, origin, radius, direction, maxDistance, out RaycastHit h))
                    hits.Add(h);
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        static bool First(RaycastHit[] hits, out RaycastHit hitInfo)
        {
            hitInfo = hits.Length > 0 ? hits[0] : default;
            return hits.Length > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => First(AllHits(origin, direction, maxDistance, layerMask, queryTriggerInteraction, 0f), out hitInfo);

        /// <summary>
        /// Hits come back sorted nearest first. Unity documents no order for RaycastAll.
        /// </summary>
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => AllHits(origin, direction, maxDistance, layerMask, queryTriggerInteraction, 0f);

        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Linecast(start, end, out _, layerMask, queryTriggerInteraction);

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask, queryTriggerInteraction);

        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => First(AllHits(origin, direction, maxDistance, layerMask, queryTriggerInteraction, Math.Max(radius, 1e-6f)), out hitInfo);

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Colliders(layerMask, queryTriggerInteraction).FindAll(c => SqrDistance(c.bounds, position) <= radius * radius).ToArray();

        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Fill(OverlapSphere(position, radius, layerMask, queryTriggerInteraction), results);

        public static Collider[] OverlapCapsule(Vector3 point0, Vector3 point1, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Colliders(layerMask, queryTriggerInteraction).FindAll(c => SqrSegmentDistance(c.bounds, point0, point1) <= radius * radius).ToArray();

        public static int OverlapCapsuleNonAlloc(Vector3 point0, Vector3 point1, float radius, Collider[] results, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
            => Fill(OverlapCapsule(point0, point1, radius, layerMask, queryTriggerInteraction), results);

        /// <summary>
        /// The tested region is the axis-aligned box that encloses the rotated box, so a tilted
        /// query reaches further than in Unity, which tests the oriented box itself. An all-zero
        /// default orientation is taken as identity.
        /// </summary>
        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation = default, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            if (orientation.x == 0f && orientation.y == 0f && orientation.z == 0f && orientation.w == 0f) orientation = Quaternion.identity;
            Bounds box = TransformBounds(Matrix4x4.TRS(center, orientation, Vector3.one), new Bounds(Vector3.zero, halfExtents * 2f));
            return Colliders(layerMask, queryTriggerInteraction).FindAll(c => c.bounds.Intersects(box)).ToArray();
        }

        static int Fill(Collider[] found, Collider[] results)
        {
            int n = Math.Min(found.Length, results.Length);
            Array.Copy(found, results, n);
            return n;
        }

        /// <summary>
        /// Overlap is measured between the two axis-aligned bounds along the world axes only. On a
        /// true result, direction is a unit world axis and distance is the smallest overlap. Unity
        /// computes both from the real shapes and can return any direction.
        /// </summary>
        public static bool ComputePenetration(Collider colliderA, Vector3 positionA, Quaternion rotationA, Collider colliderB, Vector3 positionB, Quaternion rotationB, out Vector3 direction, out float distance)
        {
            direction = Vector3.zero;
            distance = 0f;
            if (colliderA == null || colliderB == null) return false;
            Bounds a = colliderA.BoundsAt(Matrix4x4.TRS(positionA, rotationA, colliderA.transform.lossyScale));
            Bounds b = colliderB.BoundsAt(Matrix4x4.TRS(positionB, rotationB, colliderB.transform.lossyScale));
            float best = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float up = b.max[i] - a.min[i], down = a.max[i] - b.min[i];
                if (up <= 0f || down <= 0f) return false;
                if (up < best) { best = up; direction = Vector3.zero; direction[i] = 1f; }
                if (down < best) { best = down; direction = Vector3.zero; direction[i] = -1f; }
            }
            distance = best;
            return true;
        }
    }
}
