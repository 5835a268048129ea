/*
 * Runs a boss fight. Awake loads the first configured boss, links it to the runner and health bar,
 * and disables every BossBehavior component. ChangeState then enables only the behaviour whose
 * BossState matches the new state and passes it the state to chain to. Update runs once WakeUp
 * sets ready, counting down one shared timer, nextActionIn. It sends an idle boss into Jump,
 * starts trap drops that DropTrap finishes, and moves the boss up and back down during some
 * dodges. GetHit lowers HP and calls Victory at zero. Downward raycasts against objects tagged
 * Respawn place the dodges.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class BossController : MonoBehaviour
{
    /// <summary>
    /// Only DropTrap writes this, copying the current wave's timeBetweenBombs, so it reads 0 before
    /// the first drop.
    /// </summary>
    public float AnimationInTimeAvailable { get; private set; }

    public BossInfo BossInfo
    {
        get
        {
            return this.bossInfo;
        }
        set
        {
            this.bossInfo = value;
        }
    }

    /// <summary>
    /// The runner must be read before the collider is sized, because the collider's width is one
    /// lane width from the runner. Disabling every behaviour here means none runs until ChangeState
    /// selects one.
    /// </summary>
    private void Awake()
    {
        this.bossInfo = GameConfigs.BossInfos[0];
        this.BossInfo = this.bossInfo;
        this.originHeight = 0f;
        // The boss faces the runner, which carries the MainCharacterController.
        this.Target = LevelController.instance.MainCharacterController.transform;
        this.MC = this.Target.GetComponent<MainCharacterController>();
        this.animator = base.GetComponent<Animator>();
        this.HPUI = UnityEngine.Object.FindObjectOfType<BossHealthUI>();
        this.currentObstaclesOfWaveDroped = 0;
        this.currentDropObstacleWave = 0;
        // The number of waves comes from Phase1 only.
        this.totalDropObstacleWave = this.bossInfo.Phase1.DropObstacleWave;
        this.waitingObstacleDroped = false;
        this.Collider.size = new Vector3(this.MC.GetLaneWidth(), 4f, 4f);
        this.behaviors = base.GetComponents<BossBehavior>();
        BossBehavior[] array = this.behaviors;
        for (int i = 0; i < array.Length; i++)
        {
            array[i].enabled = false;
        }
    }

    /// <summary>
    /// Drops a trap (lane type 500) in the boss's lane. After the wave's bombs the boss idles until the next wave, and
    /// after the phase's waves it drops no more; the wave's time between bombs is the time the next drop has.
    /// </summary>
    public void DropTrap()
    {
        this.waitingObstacleDroped = false;
        // Once every wave of the phase is spent, each further call just returns the boss to Idle.
        if (this.currentDropObstacleWave >= this.totalDropObstacleWave)
        {
            this.ChangeState(BossState.Idle);
            return;
        }
        Transform prefab = Resources.Load<Transform>(ResLoad.GetLaneObjectPath(LevelController.instance.CurrentSite, Enums.LaneObjectType.BossFight_Obstacle_Flame, true, 0, null));
        // The trap spawns at the boss's position and is parented to the level object.
        this.obstacle = UnityEngine.Object.Instantiate(prefab, base.transform.position, Quaternion.identity, LevelController.instance.Level).gameObject;
        this.obstacle.GetComponent<BossFightObstacle>().Active();
        (this.trapCollection ??= new List<GameObject>()).Add(this.obstacle);
        List<BossStrategy> waves = this.bossInfo.fightStrategy.waves;
        // Waves are picked modulo the list length. With 3 strategies, wave 4 (index 3) reuses
        // strategy 0. An empty list throws on the modulo.
        BossStrategy wave = waves[this.currentDropObstacleWave % waves.Count];
        this.AnimationInTimeAvailable = wave.timeBetweenBombs;
        // The counter is incremented before the test. With bombsAppear 3, drops 1 and 2 leave the
        // state at DropObstacle so Update starts another drop. Drop 3 resets the counter, moves to
        // the next wave and loads that wave's nextWave delay before going Idle.
        if (++this.currentObstaclesOfWaveDroped >= wave.bombsAppear)
        {
            this.currentObstaclesOfWaveDroped = 0;
            this.currentDropObstacleWave++;
            this.nextActionIn = wave.nextWave;
            this.ChangeState(BossState.Idle);
        }
    }

    /// <summary>
    /// The offset from the runner's world position to the boss root is passed to the runner's
    /// AddToWorldPositon, and the boss moves by the same offset in world space.
    /// </summary>
    public void Setup(Vector3 blockPosition, float laneWidth)
    {
        Vector3 vector = base.transform.root.transform.position - this.MC.WorldPosition;
        this.MC.AddToWorldPositon(vector);
        base.transform.Translate(vector, Space.World);
        this.currentLane = Enums.LANE.Middle;
    }

    public void WakeUp()
    {
        // Until this is set, Update returns at once, so no timer runs and no trap drops.
        this.ready = true;
        this.animator.SetTrigger("WakeUp");
    }

    public void OnPlayerRevive()
    {
        BossEventManager.Instance.OnPlayerRevive(this.bossInfo.ID);
        this.ready = true;
        // Both the config entry with this ID and the local copy are reset to the current boss's
        // full HP.
        GameConfigs.BossInfo.GetBossInfoById(this.bossInfo.ID).CurrentHP = GameConfigs.BossInfo.GetCurrentBossInfo().HP;
        this.bossInfo.CurrentHP = GameConfigs.BossInfo.GetCurrentBossInfo().HP;
        this.HPUI.Substract(0);
        this.animator.SetBool("Dead", false);
        this.animator.SetBool("Attacking", false);
        this.onDodging = false;
        this.animator.SetBool("Dodging", false);
        this.animator.SetInteger("Layer", 0);
        this.animator.SetInteger("DodgeType", 0);
        // Local x and y are zeroed and z is kept.
        base.transform.localPosition = new Vector3(0f, 0f, base.transform.localPosition.z);
        this.ChangeState(BossState.Jump);
    }

    public void ActiveHealthBar()
    {
        this.HPUI.Active(GameConfigs.BossInfo.GetCurrentBossInfo().HP);
    }

    public void GetHit(int damage)
    {
        // Once HP is at or below 0, further hits are ignored, so Victory runs only once.
        if (this.bossInfo.CurrentHP <= 0)
        {
            return;
        }
        if (damage >= 0)
        {
            // HP 100 with damage 30 leaves 70.
            this.bossInfo.CurrentHP -= damage;
        }
        else
        {
            // A negative value sets HP to its magnitude instead: -30 sets HP to 30.
            this.bossInfo.CurrentHP = -damage;
        }
        this.HPUI.Substract(this.bossInfo.CurrentHP);
        MainGameplayUI.Instance.BossHpWarning();
        if (this.bossInfo.CurrentHP <= 0)
        {
            this.Victory();
            MainGameplayUI.Instance.BossStopWarning();
        }
    }

    public void Victory()
    {
        // Clearing ready stops Update.
        this.ready = false;
        this.animator.SetBool("Dead", true);
        MainGameplayUI.Instance.OnBossKilled();
        AudioSystem.instance.stopBackgroundMusic();
        AudioSystem.instance.playBackgroundMusic(Prirarix.Base.BackgroundMusic.Win_Loop);
        BossEventManager.Instance.OnDeath(this.bossInfo.ID);
        MonoBehaviour.print(this.bossInfo.ID + " " + GameConfigs.LastDoneTask.ID);
        // Defeat is written to the boss entry only when its ID matches LastDoneTask's ID.
        // LastDoneTask itself is marked Defeat in every case.
        if (this.bossInfo.ID == GameConfigs.LastDoneTask.ID)
        {
            this.bossInfo.State = BossState.Defeat;
            GameConfigs.BossInfo.GetBossInfoById(this.bossInfo.ID).State = BossState.Defeat;
        }
        GameConfigs.LastDoneTask.State = BossState.Defeat;
        GameMissionManager.Instance.CheckMission(Enums.MissionType.GameConfigsBoss, "boss_win", new object[0]);
    }

    public void ChangeState(BossState state)
    {
        // A state given without a chained state chains to Idle.
        this.ChangeState(state, BossState.Idle);
    }

    public void ChangeState(BossState state, BossState chainedState)
    {
        if (state == BossState.Attack)
        {
            this.onDodging = false;
            ToastManager.Instance.ShowToast(ToastManager.Instance.AttackToast);
        }
        else if (state == BossState.Dodge)
        {
            this.onDodging = true;
            this.timelapse = 0f;
            // The dodge lasts whatever is left on nextActionIn.
            this.timeToDodge = this.nextActionIn;
            this.originHeight = base.transform.position.y;
            // The peak height is the local x gap to the target. Boss x 2 and target x -1 give 3.
            // CheckHeight then adds the ground height.
            this.heightToDodge = Mathf.Abs(base.transform.localPosition.x - this.Target.localPosition.x);
            // The side is picked at random, and the arc in Update runs only when Left is picked.
            this.layerToDodge = this.GetBackLayerDodge();
            this.CheckHeight(ref this.heightToDodge);
        }
        this.currentState = state;
        // Only behaviours whose BossState equals the new state stay enabled. If none match, all
        // are off; if several match, each gets Init.
        for (int i = 0; i < this.behaviors.Length; i++)
        {
            this.behaviors[i].enabled = (this.behaviors[i].BossState == this.currentState);
            // The behaviour taking over starts, with the state to chain to after it.
            if (this.behaviors[i].enabled)
                this.behaviors[i].Init(chainedState);
        }
    }

    public void WrapToLane()
    {
        Enums.LANE lane;
        // With ForceGoToBlockPercent 0.3, about 70% of calls pick any lane and 30% pick from
        // BlockLanes.
        if (Random.value > GameConfigs.ForceGoToBlockPercent)
        {
            // The int overload excludes its maximum, so this yields -1, 0 or 1.
            lane = (Enums.LANE)Random.Range(-1, 2);
        }
        else
        {
            Enums.LANE[] blockLanes = GameConfigs.BlockLanes;
            lane = blockLanes[Random.Range(0, blockLanes.Length)];
        }
        if (lane != this.currentLane)
        {
            Vector3 localPosition = base.transform.localPosition;
            // A lane value of 1 with width 2.5 and Offset.x 0.5 gives x = 3.
            localPosition.x = (float)((int)lane) * this.MC.GetLaneWidth() + this.BossInfo.Offset.x;
            this.currentLane = lane;
            base.transform.localPosition = localPosition;
        }
    }

    private void Update()
    {
        if (!this.ready)
        {
            return;
        }
        // The countdown pauses while a trap drop is pending.
        if (!this.waitingObstacleDroped && this.nextActionIn > 0f)
        {
            this.nextActionIn -= Time.deltaTime;
        }
        if (this.currentState == BossState.Idle && this.nextActionIn <= 0f)
        {
            // The timer is reloaded before Jump so the next idle spell waits IdleTimeToJump again.
            this.nextActionIn = this.bossInfo.Phase1.IdleTimeToJump;
            this.ChangeState(BossState.Jump);
            return;
        }
        if (this.currentState == BossState.DropObstacle && !this.waitingObstacleDroped)
        {
            this.WrapToLane();
            this.animator.SetTrigger("DropTrap");
            // This flag stops a second trigger until DropTrap clears it.
            this.waitingObstacleDroped = true;
            return;
        }
        if (this.currentState == BossState.Dodge && this.onDodging)
        {
            // Only a Left dodge with a projectile attack moves the boss. Any other dodge leaves
            // Update doing nothing.
            if (this.layerToDodge == Enums.LANE.Left && this.bossInfo.Phase1.AttackType == BossBehavior.BossAttackType.PROJECTILE)
            {
                this.timelapse += Time.deltaTime;
                // num runs from 0 to 2 over timeToDodge seconds, and t rises to 1 and falls back.
                // With timeToDodge 1, t is 0.5 at both 0.25 s and 0.75 s. Past 2, or when
                // timeToDodge is 0, t stays 0 and the boss holds originHeight.
                float num = this.timelapse / this.timeToDodge * 2f;
                float t = 0f;
                if (num < 1f)
                {
                    t = num;
                }
                else if (num >= 1f && num <= 2f)
                {
                    t = 2f - num;
                }
                base.transform.position = new Vector3(base.transform.position.x, Mathf.Lerp(this.originHeight, this.heightToDodge, t), base.transform.position.z);
                return;
            }
        }
    }

    public void SetVisiblbe(bool status)
    {
        // Only BossModel is toggled; this component keeps running.
        this.BossModel.SetActive(status);
    }

    public void OverrideHigherLayerDodge(Enums.LANE layer)
    {
        // The call is ignored outside a dodge or when the side is unchanged. Otherwise it switches
        // side and sets DodgeType 2.
        if (!this.onDodging || layer == this.layerToDodge)
        {
            return;
        }
        this.layerToDodge = layer;
        this.animator.SetInteger("DodgeType", 2);
    }

    public void CheckHeight(ref float height)
    {
        RaycastHit hit;
        if (this.LinecastGround(out hit))
        {
            // The hit point already carries the 0.1 lift from LinecastGround, so ground at 0.5
            // adds 0.6.
            height += hit.point.y;
            return;
        }
        // With no ground found, 1 is added.
        height++;
    }

    public void CheckLeft()
    {
        float z = base.transform.position.z;
        // The ray starts 2 units left of the boss, at height 30 and 12 ahead in z. It casts 50
        // units down against mask 256, which is layer 8.
        Vector3 origin = new Vector3(base.transform.position.x - 2f, 30f, 12f + z);
        Vector3 direction = new Vector3(0f, -1f, 0f);
        RaycastHit[] array = Physics.RaycastAll(origin, direction, 50f, 256);
        for (int i = 0; i < array.Length; i++)
        {
            // These debug rays stay drawn for 3 seconds.
            Debug.DrawRay(array[i].point, Vector3.up * 30f, Color.red, 3f);
        }
        if (array.Length > 0)
        {
            bool flag = false;
            for (int j = 0; j < array.Length; j++)
            {
                // The first hit tagged Respawn starts a Left dodge with DodgeType 1. With no such
                // hit, the dodge flag and animator bool are cleared.
                if (array[j].collider.CompareTag("Respawn"))
                {
                    this.layerToDodge = Enums.LANE.Left;
                    flag = true;
                    this.onDodging = true;
                    this.animator.SetBool("Dodging", true);
                    this.animator.SetInteger("Layer", (int)this.layerToDodge);
                    this.animator.SetInteger("DodgeType", 1);
                    break;
                }
            }
            if (!flag)
            {
                this.onDodging = false;
                this.animator.SetBool("Dodging", false);
                return;
            }
        }
        else
        {
            this.onDodging = false;
            this.animator.SetBool("Dodging", false);
        }
    }

    public void CheckRight()
    {
        // This mirrors CheckLeft, 2 units to the right, and dodges Right.
        Vector3 origin = new Vector3(base.transform.position.x + 2f, 30f, 12f + base.transform.position.z);
        Vector3 vector = new Vector3(0f, -1f, 0f);
        RaycastHit[] array = Physics.RaycastAll(origin, vector, 50f, 256);
        for (int i = 0; i < array.Length; i++)
        {
            Debug.DrawRay(array[i].point, Vector3.up * 30f, Color.red, 3f);
        }
        if (array.Length > 0)
        {
            bool flag = false;
            for (int j = 0; j < array.Length; j++)
            {
                if (array[j].collider.CompareTag("Respawn"))
                {
                    this.layerToDodge = Enums.LANE.Right;
                    flag = true;
                    this.onDodging = true;
                    this.animator.SetBool("Dodging", true);
                    this.animator.SetInteger("Layer", (int)this.layerToDodge);
                    this.animator.SetInteger("DodgeType", 1);
                    break;
                }
            }
            if (!flag)
            {
                this.onDodging = false;
                this.animator.SetBool("Dodging", false);
                return;
            }
        }
        else
        {
            this.onDodging = false;
            this.animator.SetBool("Dodging", false);
        }
    }

    public Enums.LANE GetBackLayerDodge()
    {
        // Each side has an even chance.
        if (Random.value > 0.5f)
        {
            return Enums.LANE.Right;
        }
        return Enums.LANE.Left;
    }

    public Enums.LANE GetSideLayerDodge(Vector3 direction)
    {
        direction.Normalize();
        direction.y = 0f;
        direction.z = 0f;
        // After normalizing and zeroing y and z, only a nearly pure +x direction matches. (1, 0.1,
        // 0) normalizes to x of about 0.995 and returns Left, as does a zero vector.
        if (direction == Vector3.right)
        {
            return Enums.LANE.Right;
        }
        return Enums.LANE.Left;
    }

    private bool LinecastGround(out RaycastHit hit)
    {
        float z = base.transform.position.z;
        float num = 30f;
        Vector3 origin = new Vector3(base.transform.position.x, num, 12f + z);
        Vector3 direction = new Vector3(0f, -1f, 0f);
        // This is the same downward ray as CheckLeft, from the boss's own x.
        RaycastHit[] array = Physics.RaycastAll(origin, direction, 50f, 256);
        if (array.Length > 0)
        {
            for (int i = 0; i < array.Length; i++)
            {
                Debug.DrawRay(array[i].point, Vector3.up * num, Color.red, 3f);
                // RaycastAll returns hits in no set order, so the first Respawn hit found is used.
                if (array[i].collider.CompareTag("Respawn"))
                {
                    Debug.DrawRay(array[i].point, Vector3.up * num, Color.red, 3f);
                    Vector3 point = array[i].point;
                    point.y += 0.1f;
                    // The lifted point is written back to the array element, since the local copy
                    // alone would not change the hit returned.
                    array[i].point = point;
                    hit = array[i];
                    // Finding ground also sets the dodge side to Middle as a side effect.
                    this.layerToDodge = Enums.LANE.Middle;
                    return true;
                }
            }
        }
        hit = default(RaycastHit);
        return false;
    }

    public Transform Target;

    private BossInfo bossInfo;

    private bool ready;

    private BossState currentState;

    private BossBehavior[] behaviors;

    public MainCharacterController MC;

    private Animator animator;

    public Enums.LANE currentLane;

    /// <summary>
    /// This one timer is shared by the idle wait, the delay between waves, and the dodge duration
    /// that ChangeState reads.
    /// </summary>
    private float nextActionIn;

    private List<Enums.LANE> lastAddedLane;

    public GameObject BossModel;

    public BoxCollider Collider;

    private GameObject obstacle;

    private BossHealthUI HPUI;

    /// <summary>
    /// This counts bombs dropped in the current wave, from 0 up to bombsAppear.
    /// </summary>
    private int currentObstaclesOfWaveDroped;

    private int currentDropObstacleWave;

    private int totalDropObstacleWave;

    /// <summary>
    /// This is set when a drop animation is triggered and cleared by DropTrap.
    /// </summary>
    private bool waitingObstacleDroped;

    private bool onDodging;

    private float timeToDodge;

    /// <summary>
    /// This holds the world y the dodge arc peaks at: the x gap plus the ground height.
    /// </summary>
    private float heightToDodge;

    private Enums.LANE layerToDodge;

    /// <summary>
    /// This holds the world y where the dodge started and the arc returns.
    /// </summary>
    private float originHeight;

    /// <summary>
    /// This holds the seconds elapsed in the current dodge arc, reset on each Dodge.
    /// </summary>
    private float timelapse;

    /// <summary>
    /// This is created on the first drop and collects every trap spawned.
    /// </summary>
    private List<GameObject> trapCollection;
}
