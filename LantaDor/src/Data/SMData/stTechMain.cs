/*
 * Declares int-and-float pairs embedded by the technique blocks, each marshalling to 8 bytes, plus
 * a 10-byte inline buffer.
 */
using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [Serializable]
    public struct stTech_Var
    {
        public int nRef;
        public float nValue;
    }

    [Serializable]
    public struct stTechBatt_Var
    {
        public int nType;
        public float nValue;
    }

    [Serializable]
    public struct stTechBatt_Cond
    {
        public int bEnable;
        public float Value;
    }

    [Serializable]
    public unsafe struct stTechVSCV_Range
    {
        /// <summary>
        /// Ten bytes stored inside the struct itself, not a separate array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public fixed byte nRange[10];
    }
}
