namespace CommonLib
{
    /// <summary>
    /// Run state of a device channel slot.
    /// </summary>
    public enum eCoDevRunStatus
    {
        Ready,
        Run,
        Pause,
    }
}
