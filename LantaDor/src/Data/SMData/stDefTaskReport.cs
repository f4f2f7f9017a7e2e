/*
 * One report condition: two 16-bit codes then two floats, laid out exactly like stDefCutoffBase,
 * 12 bytes sequentially.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefTaskReport // 12
    {
        public ushort iItem;  // 2
        public ushort iCond;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] fValue;  // 4 x 2
    }
}
