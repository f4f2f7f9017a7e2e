/*
 * Holds one sequence record: a technique definition, the project info and 10000 task entries
 * stored inline when marshaled. WEM_File_Seq0 and WEM_File_Seq share this shape; the first uses
 * the 0-suffixed member types.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    [Serializable]
    public struct WEM_File_Seq0
    {
        public stDefineTech0 mTech;
        public stDefProjectInfo0 mInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10000)]
        public stDefTaskInfo0[] mTask;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)] // 687
    [Serializable]
    public struct WEM_File_Seq  // 1340
    {
        public stDefineTech mTech;  // 688
        public stDefProjectInfo mInfo;  // 488
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10000)]
        public stDefTaskInfo[] mTask;   // 1340 x 10000
    }
}
