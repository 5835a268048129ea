/*
 * Holds tuning for crowd reactions: a delay, timing ranges and a list of actions, each tied to a
 * set of emoji bit flags. Every per-action query finds the action through GetActionIndex and falls
 * back to false or zero when the type is absent. The emoji checks test whether an action's reward
 * set fits entirely inside one of three configured emoji groups.
 */
using System;
using UnityEngine;

[Serializable]
public class LikesAsset : SerializedScriptableObject
{
    public float CrowdDelay;
    public Action[] Actions;
    public bool ShowLikesByDefault;
    public EmojiTypeFlags OnlyActionEmojis;
    public EmojiTypeFlags WholeActionEmojis;
    public EmojiTypeFlags OnGoingActionEmojis;
    public float OnlyActionsCheckInterval;
    public float MinAddedActionTime;
    public float MaxAddedActionTime;
    public float ChanceOffset;
    [Range(0f, 1f)] public float ChanceDouble;

    public bool ShowAsDefault() => ShowLikesByDefault;
    public float GetLikesShowDelay() => CrowdDelay;
    public float GetOnlyActionsCheckInterval() => OnlyActionsCheckInterval;
    /// <summary>
    /// UnityEngine.Random.Range with float arguments can return either bound, so Min 1 and Max 3
    /// give any value from 1 to 3.
    /// </summary>
    public float GetRandomAddeedActionTime() => UnityEngine.Random.Range(MinAddedActionTime, MaxAddedActionTime);
    public float GetChanceOffset() => ChanceOffset;
    public float GetChanceDouble() => ChanceDouble;

    /// <summary>
    /// Linear scan returning the first action with this type, or -1. Each caller below checks for
    /// -1 before indexing Actions.
    /// </summary>
    public int GetActionIndex(ActionType actionType)
    {
        for (int i = 0; i < Actions.Length; i++)
            if (Actions[i].ActionType == actionType)
                return i;
        return -1;
    }

    /// <summary>
    /// True when the action rewards emojis and every one of them is in the given group.
    /// </summary>
    private bool AllRewardEmojisIn(ActionType actionType, EmojiTypeFlags group)
    {
        int index = GetActionIndex(actionType);
        // Clearing the group's bits must leave nothing. With rewards Like|Fire and group Like,
        // Fire remains and the result is false. Rewards of None are rejected so an action with no
        // emojis does not pass by default.
        return index >= 0 && Actions[index].RewardEmojis != EmojiTypeFlags.None && (Actions[index].RewardEmojis & ~group) == EmojiTypeFlags.None;
    }

    public bool IsAllOnlyActionEmojis(ActionType actionType) => AllRewardEmojisIn(actionType, OnlyActionEmojis);
    public bool IsAllWholeActionEmojis(ActionType actionType) => AllRewardEmojisIn(actionType, WholeActionEmojis);
    public bool IsOnGoingActionEmojis(ActionType actionType) => AllRewardEmojisIn(actionType, OnGoingActionEmojis);

    public bool IsPerformableAction(ActionType actionType)
    {
        int index = GetActionIndex(actionType);
        return index >= 0 && Actions[index].Performable;
    }

    public bool IsOnGoingAction(ActionType actionType)
    {
        int index = GetActionIndex(actionType);
        return index >= 0 && Actions[index].OnGoing;
    }

    public bool IsPerformedActionsCount(ActionType actionType, int emojiCount)
    {
        int index = GetActionIndex(actionType);
        // Both bounds are inclusive: with Min 2 and Max 4, counts 2, 3 and 4 pass.
        return index >= 0 && emojiCount >= Actions[index].MinEmojiCount && emojiCount <= Actions[index].MaxEmojiCount;
    }

    public float GetRandomActionTimer(ActionType actionType)
    {
        int index = GetActionIndex(actionType);
        // An unknown action gives a timer of 0 instead of a random cycle.
        return index < 0 ? 0f : UnityEngine.Random.Range(Actions[index].MinActionCycle, Actions[index].MaxActionCycle);
    }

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
        public bool Performable;
        public bool OnGoing;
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
        /// <summary>
        /// Bits start at 1 &lt;&lt; 1, so the lowest bit is not used by any named emoji.
        /// </summary>
        Like = 1 << 1,
        Fire = 1 << 2,
        Cool = 1 << 3,
        Heart = 1 << 4,
        Clap = 1 << 5,

        /// <summary>
        /// Any sets every bit, so any reward set lies within it.
        /// </summary>
        Any = ~None,
    }
}
