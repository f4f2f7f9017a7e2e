using System;
using System.Runtime.InteropServices;

namespace AlbelioData
{
    /// <summary>
    /// A channel's shared memory as SIStatic reads it through ShareSlotDict.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stShareSlot
    {
        public eDevRunStatus RunStatus;
        public byte StartEnable;
        // 8-byte OLE date, as .NET marshals a DateTime field (Mono marshals no DateTime field).
        private double _StartTime;
        public uint DataCount;

        public DateTime StartTime { get { return DateTime.FromOADate(_StartTime); } }
    }
}
