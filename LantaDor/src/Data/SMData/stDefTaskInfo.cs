/*
 * Describes one task of a sequence: fixed-size fields, then five inline report conditions and ten
 * inline cutoff sets. Neither struct has a StructLayout attribute, but C# structs marshal
 * sequentially by default. Both versions keep fInit through Density at the same offsets, 16 to 40,
 * and diverge from Iteration onward.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [Serializable]
    public struct stDefTaskInfo0 // 134 : 타스크 정보 -> 1340 (aligned?)
    {
        public ushort nTaskType;  // 2 (off set : 0)
        public ushort nType; // 2

        public ushort nMode;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] nRef;  // 6 조건 체크를 위해 메시지를 띄울지 또는 시간데이터를 체크해야하는지를 나타내는 것으로 보임.

        public ushort mRange; // 2
        public float fInit;  // 4
        public float fMid;  // 4
        public float fFinal;  // 4

        public float SRorAmp;  // 4
        public float fBiasOrStep; // 4
        public float VLorWaitTime; // 4
        public ushort Density;  // 2
        public ushort Iteration;  // 2

        public ushort nIRMode; // 2
        public ushort nIRComp; // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public stDefTaskReport[] mReport;  // 2 x 2 x 5 (총 5개)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public stDefTaskCutoff[] mCutOff; // 20 x 10
    }

    [Serializable]
    public struct stDefTaskInfo // 134 : 타스크 정보 -> 1340 (aligned?)
	{
		public ushort nTaskType;  // 2 (off set : 0)
		public ushort nType; // 2

		public ushort nMode;  // 2
		/// <summary>
		/// With four entries, nRef ends at 14 and mRange fills 14-15. In stDefTaskInfo0, three
		/// entries end at 12 and padding fills 14-15. Either way fInit lands at offset 16.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public ushort[] nRef;  // 8 조건 체크를 위해 메시지를 띄울지 또는 시간데이터를 체크해야하는지를 나타내는 것으로 보임.

		public ushort mRange; // 2
		public float fInit;  // 4
		public float fMid;  // 4
		public float fFinal;  // 4

		public float SRorAmp;  // 4
		public float fBiasOrStep; // 4
		public float VLorWaitTime; // 4
		public ushort Density;  // 2
		/// <summary>
		/// Iteration is an int here, so 2 padding bytes follow Density at 40 and Iteration sits at
		/// 44. Every later field, mReport and mCutOff included, is therefore placed differently
		/// than in stDefTaskInfo0.
		/// </summary>
		public int Iteration;  // 4
        public float fLPF;   // 4
        public ushort nOutFilter;   // 2
        public ushort nInFilter;    // 2
        public ushort bFilter;       // 2
        public ushort bCInt;   // 2
        public ushort nMoveAvg;    // 2
        public ushort nFBSel;       // 2
        public ushort bAmpCap;     // 2
        public ushort LowRange;    // 2
        public ushort OutGain;       // 2
        public ushort InGainA;      // 2
        public ushort InGainV;      //2
        public ushort EIS_AvgH;      // 2
        public ushort EIS_AvgL;     // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public ushort[] NoUse;  // 16
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public stDefTaskReport[] mReport;  // 2 x 2 x 5 (총 5개)
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
		public stDefTaskCutoff[] mCutOff; // 20 x 10
	}
}
