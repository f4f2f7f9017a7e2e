/*
 * Describes a batch schedule. stDefBatchSchInfo carries three 16-bit counters and a 256-byte memo.
 * Each stDefBatchSchStep joins one stDefBatchStep with a 256-byte file-name buffer, and
 * stDefBatchStep packs five 16-bit fields with no padding; only nEnaLoop is signed.
 */
using System;

using System.Runtime.InteropServices;

// 211112 added 
namespace LantaDor.Data.SMData
{
    [Serializable]
    public struct stDefBatchSchInfo // 262 : 배치 스케줄 정보
    {
        public ushort nBatchOn;  // 2
        public ushort nFiles;  // 2
        public ushort nSteps;  // 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] sMemo;  // 256
    }

    [Serializable]
    public struct stDefBatchSchStep // 1044 : 4 + 20x 50   파일 배치 스케줄 { stDefBatchSchInfo } 50개
    {
        public stDefBatchStep mStep;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] cFName;  // 1024
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    [Serializable]
    public struct stDefBatchStep // 20
    {
        public ushort nFile;
        public short nEnaLoop;
        public ushort nCount;
        public ushort nLoopNext;
        public ushort nNext;
    }
}
