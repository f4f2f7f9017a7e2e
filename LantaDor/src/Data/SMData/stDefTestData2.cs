/*
 * Same layout as stDefTestData1 but over UnionTestData2, whose views also hold doubles, so mData
 * again starts at offset 8.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct stDefTestData2 // 88
    {
        public ushort mType;  // 2
        public UnionTestData2 mData;  // 80
        public UInt32 notused;  // 4  checkSum and Size (추가)
    }
}
