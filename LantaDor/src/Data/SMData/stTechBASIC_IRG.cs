/*
 * Seven 4-byte fields, 28 bytes with no padding. Unlike stTechBASIC_IR, it has no delay and
 * stability prefix, and CtrlVal is a plain float.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stTechBASIC_IRG // 74
    {
        public int Method; // 4 - 0: AttachOnRestore, 1: AttachOnEntry
        public float CtrlVal; // 4
        public float OnTime; // 4
        public float SmplDelay; // 4
        public float SmplTime; // 4
        public float Freq; // 4
        public int nRange; // 4
    }
}
