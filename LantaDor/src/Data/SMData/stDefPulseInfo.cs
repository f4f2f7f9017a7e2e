/*
 * A pulse table: a 16-bit PulseCount, padded to 4 bytes, then two ten-float arrays; nothing in the
 * layout ties PulseCount to the fixed length of 10.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefPulseInfo // 88 : (AC펄스 2 Level 펄스정보)
    {
        public ushort PulseCount;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public float[] Value;  // 4 x 10
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public float[] Duration;  // 4 x 10
    }
}
