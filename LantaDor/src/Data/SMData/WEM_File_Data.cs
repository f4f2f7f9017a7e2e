using System;

namespace LantaDor.Data.SMData
{
    /// <summary>
    /// 1. 파일 구조
    /// 파일/ WEM_File_Header / WEM_File_Data(N번)
    /// 
    /// 2. 파일에서 읽을때는
    /// 1) Header 영역을 먼저 읽음
    /// 2) HdrSize에 저장된 값만큼 읽음
    /// 3) 다음에 HdrTest를 읽음
    /// </summary>
    [Serializable]
    public struct WEM_File_Data // 시험 데이터
    {
        /// <summary>
        /// One record is one data row. The file repeats it after the header.
        /// </summary>
        public stDefTestData mData;
        /// <summary>
        /// The CheckSum int follows directly after the row, so each record on disk is the row size
        /// plus 4 bytes.
        /// </summary>
        public int CheckSum;
    }
}
