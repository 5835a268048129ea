/*
 * A saved base float with its leveling amount, leveling type and level cap, plus a flat runtime
 * value and a runtime multiplier that Unity does not save.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Prirarix.Skills
{
    [Serializable]
    public struct LevelableFloat {
        [SerializeField, HideInInspector] float value;
        [HideInInspector] public float levelingValue;
        [HideInInspector] public LEVELINGTYPE levelingType;
        [HideInInspector] public ushort maxLevel;

        [NonSerialized] public float runtimeValueFlat;
        [NonSerialized] public float runtimeValueMult;

        public float GetValueAtLevel(int level) { 

            return 0;
        }
        public float GetValueAtNextLevel(int level) {

            return 0;
        }
        public bool AtMaxLevel(int levelIndex) { return false; }
    }
}
