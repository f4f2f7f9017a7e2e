using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    // 2021.11.12 21:05 배치 약 30 스텝 테스트까지 정상 확인.
    /// <summary>
    /// 1. 파일 구조
    /// 파일/ WEM_File_Header / WEM_File_Data(N번)
    /// 
    /// 2. 파일에서 읽을때는
    /// 1) Header 영역을 먼저 읽음
    /// 2) HdrSize에 저장된 값만큼 읽음
    /// 3) 다음에 HdrTest를 읽음
    /// </summary>
    /// 
    [Serializable]
    public struct WEM_File_Header // 파일 헤더 : 384 + 1340 x 50 = 67284 -> 약 66 + 131 x 50 = 6616Kb
    {
        /// <summary>
        /// The header is read first. Its fixed-size arrays decide where the first data record
        /// begins.
        /// </summary>
        public WEM_File_ResHeader mResHead;
        public stDefBatchSchInfo mBatchInf;
        /// <summary>
        /// ByValArray marshals exactly SizeConst elements. An array shorter than 50 throws when
        /// marshalled, so allocate all 50 even when fewer steps are used.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public stDefBatchSchStep[] mBatchStep;
        /// <summary>
        /// Each of the 50 entries embeds 10000 task records, so most of the header's size comes
        /// from this array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public WEM_File_Seq[] mSeq;
    }
}
