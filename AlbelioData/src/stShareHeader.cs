using System.Runtime.InteropServices;

namespace AlbelioData
{
    /// <summary>
    /// Head of a device's shared memory (stShareStruct.Header).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stShareHeader
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool Connected;
    }
}
