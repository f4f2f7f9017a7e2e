using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// The layout is identical to stTechBASIC_PSCAN field for field. Keep the two in step if either
    /// changes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    [Serializable]
    public struct stTechBASIC_FPSCAN // 114
	{
		public int InitDelay; // 4
		public float DelayTime; // 4 - Init Delay, Stabil Loop와 QuietTime을 제외한 Loop 대기 시간 (Stabil, Hold Time, Timeout 또는 OCP 포함)
		public float Stability; // 4 - 요청 조건 실패 허용 시간. 조건 실패 시 해당 시간 초과 시 측정 중단 EIS는 OCP 요청
		public float QuietTime;// 4 - 측정 대기 시간

        public stTech_Var InitP; // 16
		public stTech_Var FinalP; // 16

		public float Scanrate; // 4
		public float SampleT; // 4 - 측정 시간 간격
		public int nRange; // 4
	}
}
