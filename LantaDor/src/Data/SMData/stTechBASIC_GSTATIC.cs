using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// The current counterpart of stTechBASIC_PSTATIC. The power limit takes the place of the
    /// current limit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    [Serializable]
    public struct stTechBASIC_GSTATIC // 74
	{
		public int InitDelay; // 4
		public float DelayTime; // 4 - Init Delay, Stabil Loop를 제외한 Loop 대기 시간 (Stabil, Hold Time, Timeout 또는 OCP 포함)
		public float Stability; // 4 - 요청 조건 실패 허용 시간. 조건 실패 시 해당 시간 초과 시 측정 중단 EIS는 OCP 요청
		
		public stTech_Var InitI; // 16

		public float InitTime;	// 4
		public float InitSampleT;	// 4

		public float ALimitP; // 4
		public int nRange; // 4
	}
}
