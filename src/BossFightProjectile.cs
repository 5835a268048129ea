using UnityEngine;
public class BossFightProjectile : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
    }

    public void Activate(BossController boss)
    {
    }

    private void Update()
    {
    }

    private BossController target;
    private float zDistance;
    private float flyTime;
    private float aliveTime;
    private Vector3 pivot;
    private int randomX;
    private bool exploded;
    public GameObject Model;
    /// <summary>
    /// Curves are serialized, so their shapes are set on the component.
    /// </summary>
    public AnimationCurve trajectoryX;
    public AnimationCurve trajectoryY;

}
