using UnityEngine;

public class MeshBoundsGizmo : MonoBehaviour
{
    public bool initDone = false;
    public bool getFromMeshFilter = false;
    [System.NonSerialized]
    public bool gotBounds = false;
    [System.NonSerialized]
    public bool isLocalBounds = false;
    [System.NonSerialized]
    public Renderer rend;
    [System.NonSerialized]
    public Bounds bounds;
    public Vector3 center;
    public Vector3 size;
    public float volume;


    private void init()
    {
        rend = GetComponentInChildren<Renderer>();
        if (rend != null)
        {
            // Get the world bounds without any child object altering the size
            Matrix4x4 originalMatrix = this.transform.localToWorldMatrix;
            Quaternion originalRotation = this.transform.rotation;
            Vector3 originalPosition = this.transform.position;

            // With world rotation and position cleared, this matrix keeps only scale; every
            // renderer below is measured in world space.
            this.transform.rotation = Quaternion.identity;
            this.transform.position = new Vector3(0, 0, 0);

            Matrix4x4 worldMatrix = this.transform.localToWorldMatrix;

            // Rebuild local to world matrix (in order to get the most outer bounds), then reset the transform
            this.transform.rotation = originalRotation;
            this.transform.position = originalPosition;

            Math3D.BoundsCalculator boundsCalculator = new Math3D.BoundsCalculator();

            // Call AddPointsFromBounds for all children
            foreach (Renderer renderer in this.GetComponentsInChildren<Renderer>())
                boundsCalculator.AddPointsFromBounds(renderer.localToWorldMatrix, renderer.localBounds);

            boundsCalculator.Finish();
            bounds = boundsCalculator.GetBounds();

            // A flat axis, e.g. a plane, gets 0.001 so the wire cube stays visible and volume is
            // not zero.
            if (bounds.size.x == 0)
                size.x = 0.001f;
            else
                size.x = bounds.size.x;
            if (bounds.size.y == 0)
                size.y = 0.001f;
            else
                size.y = bounds.size.y;
            if (bounds.size.z == 0)
                size.z = 0.001f;
            else
                size.z = bounds.size.z;

            center = bounds.center;
            volume = size.x * size.y * size.z;

            gotBounds = true;

        }



    }

    private void OnDrawGizmos()
    {
        // initDone is serialized, so once saved, init does not run again after a reload, and the
        // stored center and size are drawn.
        if (!initDone)
        {
            init();
            initDone = true;
        }
        Gizmos.DrawSphere(center, 0.01f);
        Gizmos.DrawWireCube(center, size);
    }
}
