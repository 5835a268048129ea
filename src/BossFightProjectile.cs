using UnityEngine;
public class BossFightProjectile : MonoBehaviour
{
    // Taken by the runner (its trigger meets the runner's collider), the rocket flies to the boss; meeting the boss's
    // collider, it hits it once.
    private void OnTriggerEnter(Collider other)
    {
        if (target == null)
        {
            if (other.GetComponentInParent<MainCharacterController>() != null && LevelController.instance.bossController != null)
                Activate(LevelController.instance.bossController);
            return;
        }
        if (exploded || other != target.Collider)
            return;
        exploded = true;
        gameObject.SetActive(false);
        target.GetHit(1);
        LevelController.instance.EnemyHit();
    }

    public void Activate(BossController boss)
    {
        target = boss;
        pivot = transform.position;
        flyTime = 1f;
        aliveTime = 0f;
        randomX = Random.Range(-1, 2);
        transform.SetParent(LevelController.instance.Level, true);
    }

    // From where it was taken to the boss's middle in flyTime, bent by the trajectory curves.
    private void Update()
    {
        if (target == null || exploded)
            return;
        aliveTime += Time.deltaTime;
        float t = Mathf.Clamp01(aliveTime / flyTime);
        Vector3 end = target.transform.position + target.Collider.center;
        transform.position = Vector3.Lerp(pivot, end, t) + new Vector3(trajectoryX.Evaluate(t) * randomX, trajectoryY.Evaluate(t), 0f);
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
