/*
 * Defines serialized bot personalities. Each Personality pairs a PersonalityType and an
 * AutopilotController skill level with a weight, an optional speed curve and an array of
 * Behaviours. Each Behaviour couples one ConditionType with one ActionType, each with its own
 * float argument.
 */
using System;
using UnityEngine;

[Serializable]
public class BotPersonalityAsset : SerializedScriptableObject
{
    [Serializable]
    public struct Personality
    {
        public PersonalityType personalityType;
        public AutopilotController.AutopilotSkillLevel botSkillLevel;
        [Tooltip("weight is applied every 300m, in case of strategy the weight of the strategy\nis applied to rng to see if the bot will go towards it.\nMight be applied multiple times depending on distance.\nMax 30 times")]
        public int weight;
        [Tooltip("same as wait for seconds to time speed to 0 for a walking behavior\n0 = no curve")]
        public AnimationCurve speedCurve;
        public Behaviour[] behaviour;
    }

    [Serializable]
    public struct Behaviour
    {
        /// <summary>
        /// A Behaviour holds exactly one condition and one action, so several rules need several
        /// entries in the behaviour array.
        /// </summary>
        public ConditionType condition;
        public float conditionArg;

        public ActionType action;
        public float actionArg;
    }

    public enum ConditionType : int
    {
        BehindPlayer,
        AheadPlayer,
    }

    public enum ActionType : int
    {
        MoveToPlayerZ,
        SetMoveSpeedMultiplier,
        SetBotSkillLevel,
    }

    public BotPersonalityAsset()
    {
    }

    public Personality[] personalities;

    public enum PersonalityType : int
    {
        None,
        Weak,
        Medium,
        Strong,
        personality4,
        personality5,
        personality6,
        personality7,
        personality8,
        personality9,
        personality10,
        /// <summary>
        /// COUNT comes after the last real entry, so its value, 11, equals the number of
        /// personality types declared before it.
        /// </summary>
        COUNT
    }
}
