using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// Unlike stTechBASIC_IRG, CtrlVal here is a 16-byte stTech_Var and the delay fields come
    /// first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    [Serializable]
    public struct stTechBASIC_IR // 74
    {
        public int InitDelay; // 4
        public float DelayTime; // 4 - Init Delay, Stabil Loop를 제외한 Loop 대기 시간 (Stabil, Hold Time, Timeout 또는 OCP 포함)
        public float Stability; // 4 - 요청 조건 실패 허용 시간. 조건 실패 시 해당 시간 초과 시 측정 중단 EIS는 OCP 요청

        /// <summary>
        /// 0 means AttachOnRestore and 1 means AttachOnEntry.
        /// </summary>
        public int Method; // 4 - 0: AttachOnRestore, 1: AttachOnEntry
        public stTech_Var CtrlVal; // 16

        public float OnTime; // 4
        public float SmplDelay; // 4
        public float SmplTime; // 4
        public float Freq; // 4
        public int nRange; // 4
    }
}
