using System;
using UnityEngine;

[Serializable]
public class LikesAsset : SerializedScriptableObject
{
    public float CrowdDelay;
    public Action[] Actions;

    [Serializable]
    public struct Action
    {
        public ActionType ActionType;
        public EmojiTypeFlags RewardEmojis;
        public string ActionName;

        public int MinEmojiCount;
        public int MaxEmojiCount;
        public float MinActionCycle;
        public float MaxActionCycle;
    }

    public enum ActionType
    {
        None,
        Run,
        FallInGap,
        Stumble,
        Collision,
        SpeedUpCollision,
        OutOfEnergy,
        Jump,
        DoubleJump,
        JumpClimb,
        BreakWindow,
        Zipline,
        LandingRoll,
        WallRun,
        SpeedRun,
        Position,
        BestPersonalTime,
    }

    [Serializable, Flags]
    public enum EmojiTypeFlags
    {
        None = 0,
        Like = 1 << 1,
        Fire = 1 << 2,
        Cool = 1 << 3,
        Heart = 1 << 4,
        Clap = 1 << 5,

        /// <summary>
        /// ~None sets every bit, so Any also covers bits no member names. Like is 1 &lt;&lt; 1 = 2,
        /// so bit 0 is set only in Any.
        /// </summary>
        Any = ~None,
    }
}
