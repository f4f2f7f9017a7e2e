using System;

namespace AlbelioData
{
    /// <summary>
    /// Device status kept in SIDeviceUps (saved with it by BinaryFormatter). No caller reads a member.
    /// </summary>
    [Serializable]
    public struct stAlbelioStatus
    {
    }
}
