namespace AlbelioData
{
    /// <summary>
    /// Kind of an auxiliary slot. A byte field of the Pack=1 struct stAuxSlotCfg; GetVPortIndex tests Voltage as (byte)Type == 0.
    /// </summary>
    public enum eAuxType : byte
    {
        Voltage = 0,
        Temperature = 1,
    }
}
