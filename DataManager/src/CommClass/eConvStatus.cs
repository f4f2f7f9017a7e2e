namespace DataManager.CommClass
{
    /// <summary>
    /// State of one file in a conversion list (split, export, ...).
    /// </summary>
    public enum eConvStatus
    {
        IDLE,
        SPLITTING,
        OPENFAILED,
        NOBATCHDATA,
        USERSTOP,
        COMPLETE
    }
}
