using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// This is the older init block. It has twelve float limits, then four ushort fields, then two
    /// floats.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefSeqInitVar0 // 52 : 시퀀스 초기화 조건
    {
        public float HLimitAmp;  // 4
        public float LLimitAmp;  // 4
        public float HLimitVolt;  // 4
        public float LLimitVolt;  // 4
        public float HLimitPower;  // 4
        public float LLimitPower;  // 4
        public float HLimitCapacity;  // 4
        public float LLimitCapacity;  // 4
        public float HLimitTemp;  // 4
        public float LLimitTemp;  // 4
        public float HLimitAux1;  // 4
        public float LLimitAux1;  // 4
        /// <summary>
        /// The four ushort fields fill 8 bytes, so the floats that follow stay 4-aligned.
        /// </summary>
        public ushort nMaxOverCnt;  // 2
        public ushort nNoiseRej;   // 2
        public ushort nSampleMode; // 2

        /// <summary>
        /// 1 selects DC and 2 selects internal AC. The meaning of the next two fields depends on
        /// this value.
        /// </summary>
        public ushort nIRMethode; //2 -> 1 : DC 방식, 2 : AC내부 방식
        public float fIRFreq; // DC 모드에서는 AC1(내부)용 fIRFreq, AC 모드에서는 프로젝트 Fs(=AC2용)로 사용됨.
        public float fIRDuration; // 10. DC 모드에서는 AC1(내부)용 fIRDuration, AC 모드에서는 사용 안함
    }

    /// <summary>
    /// This matches stDefSeqInitVar0 up to fIRFreq, except that the capacity limits are replaced by
    /// FRA_RngA and FRA_RngV at the same offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefSeqInitVar // 96 : 시퀀스 초기화 조건
    {
        public float HLimitAmp;  // 4
        public float LLimitAmp;  // 4
        public float HLimitVolt;  // 4
        public float LLimitVolt;  // 4
        public float HLimitPower;  // 4
        public float LLimitPower;  // 4
        /// <summary>
        /// FRA_RngA and FRA_RngV occupy the slots where the 0-variant stores its capacity limits.
        /// </summary>
        public float FRA_RngA;  // 4
        public float FRA_RngV;  // 4
        public float HLimitTemp;  // 4
        public float LLimitTemp;  // 4
        public float HLimitAux1;  // 4
        public float LLimitAux1;  // 4
        public ushort nMaxOverCnt;  // 2
        public ushort nNoiseRej;   // 2
        public ushort nSampleMode; // 2

        /// <summary>
        /// 1 selects DC and 2 selects internal AC. It decides how fIRFreq and fIRValue are read.
        /// </summary>
        public ushort nIRMethode; //2 -> 1 : DC 방식, 2 : AC내부 방식
        public float fIRFreq; // DC 모드에서는 AC1(내부)용 fIRFreq, AC 모드에서는 프로젝트 Fs(=AC2용)로 사용됨.
        /// <summary>
        /// This occupies the slot of fIRDuration in the 0-variant.
        /// </summary>
        public float fIRValue; // 4. DC 모드에서는 AC1(내부)용 fIRValue, AC 모드에서는 EIS 모드에 따른 갑( fExAmp or SNB )
        /// <summary>
        /// Each entry is 0 for off and 1 for on. There is one entry per pulse record in
        /// stDefProjectInfo.mVPulse.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] VPulseSample;  // 2 x 3	  // AC2 샘플링 Off 할 시 0, On 할 시 1, default 1
        /// <summary>
        /// Each entry is 0 for off and 1 for on. There is one entry per pulse record in mIPulse.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] IPulseSample;  // 2 x 3    // AC1 샘플링 Off 할 시 0, On 할 시 1, default 0
        /// <summary>
        /// This array keeps the trailing reserved space. It must still be supplied with one
        /// element.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public float[] NoUse;   // 4
        // 각 50
    }
}
