using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
	/// <summary>
	/// This mirrors stTechBASIC_STEPGS with voltage steps, and ALimitI takes the place of ALimitP.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
	[Serializable]
	public struct stTechBASIC_STEPPS // 126
	{
		public int InitDelay; // 4
		public float DelayTime; // 4 - Init Delay, Stabil Loop를 제외한 Loop 대기 시간 (Stabil, Hold Time, Timeout 또는 OCP 포함)
		public float Stability; // 4 - 요청 조건 실패 허용 시간. 조건 실패 시 해당 시간 초과 시 측정 중단 EIS는 OCP 요청

		public stTech_Var InitV; // 16
		public float InitTime; // 4 - 초기 진입 조건 설정값 지속 시간
		public float InitSampleT; // 4 - 초기 진입 조건 설정 시 사용 되는 샘플링 시간.
		public int InitBurst; // 4 - 초기 진입 조건 설정 시 사용 되는 Burst 카운트.

		public stTech_Var FinalV; // 16
		public float FinalTime; // 4
		public float FinalSampleT; // 4 - 조건이 다른 샘플링 시간 ?
		public int FinalBurst; // 4 - 조건이 다른 Burst Count
		
		public float ALimitI; // 4
		public int nRange; // 4
	}
}
