using System.Runtime.InteropServices;

namespace AlbelioData
{
    /// <summary>
    /// An auxiliary port's shared value (ShareAPortDict, ShareTPortDict): raw reading and scaled value,
    /// AlbelioDef.SIZE_STRUCT_AUXPORT (10) bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stSysUnit
    {
        public short DValue;
        public double Value;
    }
}
