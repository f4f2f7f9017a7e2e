using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData {
    /// <summary>
    /// This struct has depos and CondV fields, which the other basic techniques here do not.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    [Serializable]
    public struct stTechBASIC_CV // 118
	{
		// CV 기법 : OCP 대기 완료 후 Step1 모드에서 Step2 모드로 1s 간격으로 변환되면서 측정한다.
		// (OCP 대기 완료 후 Config 구성시 10s 후 Cond 시작 요청)
		// OCP 완료 후 Step1, Step2 설정값에 따른 조건 설정 (10s 동안 값 설정 후 Step1 시작)
		// 10s, Step1 완료 후 ChangePeriod 마다 Step1 Range에서 Step2 Range로 L Level의 Voltage 값이 변경 된다.
		// (1s 간격으로 L Level Voltage 변경, ChangePeriod 단위에 따른 Voltage L Level 설정 변경은 Event Log로 확인)
		// Stabil, Hold Time은 Step1, Step2 적용 X
		public int InitDelay; // 4
		public float DelayTime; // 4
		public float Stability; // 4
		public int depos; // 4 
		public stTech_Var deposV; // 16
		public float deposT; // 4

		public float CondV; // 4

        public stTech_Var InitP; // 16
		public stTech_Var MidP; // 16
		public stTech_Var FinalP; // 16

		public float Scanrate; // 4
		/// <summary>
		/// nSegCount is an int inside float-aligned data, so no padding is added.
		/// </summary>
		public int nSegCount;
		public float SampleT; // 4
		public float ALimitI; // 4
		public int nRange; // 4
	}
}
