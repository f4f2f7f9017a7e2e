/*
 * Prefixes a technique union with a type code and memo bytes. In both structs mTech starts at byte
 * 104: 4 + 100 in stDefineTech0, and 4 + 90 + 2 + 8 in stDefineTech. Adding usVer and nouse
 * therefore leaves the union at the same offset.
 */
using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData {
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefineTech0  // 456
    {
        public int nType;  // 4	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] sMemo;  // 100
        public UnionTech mTech;  // 352
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefineTech  // 352
    {
        public int nType;  // 4	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 90)]
        public byte[] sMemo;  // 90
        public ushort usVer;	// 2  (이상 92)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] nouse;  // 8 (이상 100)
        public UnionTech mTech;  // 352
    }	
}// end of namespace
