namespace AlbelioData
{
    /// <summary>
    /// Main board model. A byte field of the Pack=1 struct stDevConfig that the device reads.
    /// </summary>
    public enum eMainBoardType : byte
    {
        ALBELIO5000 = 0,
    }
}
