using System;

namespace AlbelioData
{
    /// <summary>
    /// Safety settings (SIStatic.SafetySetting). No caller reads a member.
    /// </summary>
    [Serializable]
    public class SISafety
    {
    }
}
