/*
 * Groups a sequence's project-level settings: a task count, a technique type, sample info,
 * sequence limits, and three voltage and three current pulse tables. The two structs embed
 * sample-info and init-variable types of different sizes, so the pulse tables sit at different
 * offsets in each.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefProjectInfo0 // 484 : 프로젝트 정보
    {
        public ushort nTaskCount;  // 2
        public ushort nTechType; // 2

        public stDefSampleInfo0 mSampleInfo; // 32
        public stDefSeqInitVar0 mInitVar;  // 52

        /// <summary>
        /// Each of the three entries itself holds two ten-float arrays, so a value must be filled
        /// at every nesting level before it is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public stDefPulseInfo[] mVPulse;  // 3 x 88

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public stDefPulseInfo[] mIPulse;  // 3 x 88
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefProjectInfo // 488 : 프로젝트 정보
    {
        public ushort nTaskCount;  // 2
        public ushort nTechType; // 2

        public stDefSampleInfo mSampleInfo; // 48
        public stDefSeqInitVar mInitVar;  // 96

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public stDefPulseInfo[] mVPulse;  // 3 x 88

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public stDefPulseInfo[] mIPulse;  // 3 x 88
    }
}
