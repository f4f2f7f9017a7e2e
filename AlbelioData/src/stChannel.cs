using System;
using System.Runtime.InteropServices;

namespace AlbelioData
{
    /// <summary>
    /// The channel chosen for single-channel use (device and slot index), part of stSysConfig.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stChannel
    {
        public byte Device;
        public byte Slot;
    }
}
