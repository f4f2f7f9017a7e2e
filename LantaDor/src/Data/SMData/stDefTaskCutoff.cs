/*
 * Holds a 16-bit iNext and two inline stDefCutoffBase conditions. Two padding bytes follow iNext
 * so the conditions' floats stay 4-byte aligned.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefTaskCutoff  // 20
    {
        public ushort iNext;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public stDefCutoffBase[] mCond;  // (2 + 2 + 4 x 2) x 2 = 20
    }
}
