namespace QuestionMark.StateChange
{
    /// <summary>
    /// How a state request changes a state: Trigger flips it.
    /// </summary>
    public enum StateChangeType
    {
        Trigger
    }
}
