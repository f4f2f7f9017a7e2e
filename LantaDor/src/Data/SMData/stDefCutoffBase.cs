/*
 * One condition: two 16-bit codes followed by two floats, 12 bytes when marshaled sequentially;
 * stDefTaskCutoff embeds two of them.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefCutoffBase  // 8 : 타스크 종료 조건 ( NOT USED )
    {
        public ushort iItem;  // 2
        public ushort iCond;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] fValue;  // 4 x 2
    }
}
