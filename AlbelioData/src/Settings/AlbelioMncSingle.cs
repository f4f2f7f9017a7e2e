using System;

namespace AlbelioData.Settings
{
    /// <summary>
    /// Single-channel monitor settings (SIStatic.MncSinglaSetting). No caller reads a member.
    /// </summary>
    [Serializable]
    public class AlbelioMncSingle
    {
    }
}
