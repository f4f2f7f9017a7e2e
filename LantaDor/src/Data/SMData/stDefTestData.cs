/*
 * Prefixes a test record with a 16-bit mType ahead of a normal-or-EIS union. mType is padded by 2
 * bytes, so mData starts at offset 4, aligned for its floats.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefTestData0 // 84
    {
        public ushort mType;  // 2
        public UnionTestData0 mData;  // 80
        public UInt32 notused;  // 4  
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct stDefTestData
    {
        public ushort mType;  // 2
        public UnionTestData mData;  // 80
    }
}
