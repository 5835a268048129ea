/*
 * Plain data structs: Value pairs a GLOBALTYPE with an integer amount, Opponent names an opponent
 * with an icon and an IntValues entry for its score, and OpponentFinalScore holds the same name
 * and icon with the resolved score as a plain int.
 */
using Prirarix.Base;
using static ResLoad;
using Prirarix.UserDataHandling;

namespace Structs
{
    /// <summary>
    /// Only Value is marked Serializable, so Unity can store it in inspector fields.
    /// </summary>
    [System.Serializable]
    public struct Value
    {
        public GLOBALTYPE Type;
        public int Amount;

        public Value(GLOBALTYPE Type, int Amount)
        {
            this.Type = Type;
            this.Amount = Amount;
        }
    }

    public struct Opponent
    {
        public string name;
        public Images icon;
        public IntValues scoreSaveValue;

        public Opponent(string name, Images icon, IntValues scoreSaveValue)
        {
            this.name = name;
            this.icon = icon;
            this.scoreSaveValue = scoreSaveValue;
        }
    }

    public struct OpponentFinalScore
    {
        public string name;
        public Images icon;
        public int score;

        public OpponentFinalScore(string name, Images icon, int score)
        {
            this.name = name;
            this.icon = icon;
            this.score = score;
        }
    }
}
