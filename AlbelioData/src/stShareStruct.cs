using System.Runtime.InteropServices;

namespace AlbelioData
{
    /// <summary>
    /// A device's shared memory as SIStatic reads it through ShareDevDict.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stShareStruct
    {
        public stShareHeader Header;
    }
}
