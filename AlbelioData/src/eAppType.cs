namespace AlbelioData
{
    /// <summary>
    /// Which application is running (SIStatic.AppType). No caller names a member.
    /// </summary>
    public enum eAppType
    {
    }
}
