using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
	/// <summary>
	/// Each step is a value, a hold time, a sample time and a burst count, given once for the
	/// initial step and once for the final step.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	[Serializable]
	public struct stTechBASIC_STEPGS // 126
	{
		public int InitDelay; // 4
		public float DelayTime; // 4 - Init Delay, Stabil Loop를 제외한 Loop 대기 시간 (Stabil, Hold Time, Timeout 또는 OCP 포함)
		public float Stability; // 4 - 요청 조건 실패 허용 시간. 조건 실패 시 해당 시간 초과 시 측정 중단 EIS는 OCP 요청

		public stTech_Var InitI; // 16
		public float InitTime; // 4 - 초기 진입 조건 설정값 지속 시간
		public float InitSampleT; // 4 - 초기 진입 조건 설정 시 사용 되는 샘플링 시간.
		public int InitBurst; // 4 - 초기 진입 조건 설정 시 사용 되는 Burst 카운트.

		public stTech_Var FinalI; // 16
		public float FinalTime; // 4
		public float FinalSampleT; // 4 - 조건이 다른 샘플링 시간 ?
		public int FinalBurst; // 4 - 조건이 다른 Burst Count
		
		public float ALimitP; // 4
		public int nRange; // 4
	}
}
