namespace AlbelioData
{
    /// <summary>
    /// Run state of a channel as its shared slot (stShareSlot) holds it. Other values mean the channel runs.
    /// </summary>
    public enum eDevRunStatus : byte
    {
        Ready,
        Pause,
        Fail,
        Safety,
        None,
    }
}
