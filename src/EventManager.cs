using System;

/// <summary>
/// Game-wide events with their data; listeners subscribe to EventDataEmitted.
/// </summary>
public static class EventManager
{
    public enum EventFlag
    {
        RecordGhostData,
        BoostStart,
        BoostEnd
    }

    public static event Action<EventFlag, object> EventDataEmitted;

    public static void EmitEventData(EventFlag flag, object data)
    {
        EventDataEmitted?.Invoke(flag, data);
    }
}
