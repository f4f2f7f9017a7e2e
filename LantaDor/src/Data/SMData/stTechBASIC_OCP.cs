using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// These two floats total 8 bytes, the smallest member of the technique union.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stTechBASIC_OCP // 8
    {
        public float DelayTime; // 4 Init Delay는 존재하지 않고, Stabil Loop와 QuietTime을 제외한 Loop 대기 시간 (Stabil, Hold Time, Timeout 또는 OCP 포함)
        public float SampleT; // 4
    }
}
