/*
 * Holds per-sample physical parameters as floats. Both structs start with the same seven floats at
 * the same offsets, 0 to 24, so code reading only those fields finds them in the same place in
 * either version.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefSampleInfo0 // 32 : 샘플 정보
    {
        public float ActiveArea;  // 4
        public float Mass;  // 4
        public float Capacity;  // 4
        public float EqivalentWeight; // 4
        public float Density;   // 4
        public float Beta_A;    // 4
        public float Beta_C;    // 4
        // fMolWeight / Z < Numerator / Denominator >
        // 샘플구성용량 / (샘플구성용량*샘플질량)
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefSampleInfo // 48 : 샘플 정보
    {
        public float ActiveArea;  // 4
        public float Mass;  // 4
        public float Capacity;  // 4
        public float EqivalentWeight; // 4
        public float Density;   // 4
        public float Beta_A;    // 4
        public float Beta_C;    // 4
        /// <summary>
        /// Polarity and ChkDataType together fill 4 bytes at offset 28, which leaves NoUse 4-byte
        /// aligned at 32 with no padding.
        /// </summary>
        public ushort Polarity; // 2
        public ushort ChkDataType;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public float[] NoUse;   // 12
    }
}
