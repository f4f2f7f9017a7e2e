/*
 * Like stDefTestData plus a trailing 32-bit field; the union holds doubles, so mData starts at
 * offset 8.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct stDefTestData1 // 88
    {
        public ushort mType;  // 2
        public UnionTestData1 mData;  // 80
        public UInt32 notused;  // 4  checkSum and Size (추가)
    }
}
