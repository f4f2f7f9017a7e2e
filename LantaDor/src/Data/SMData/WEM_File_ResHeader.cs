using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
    [Serializable]
    public struct WEM_File_ResHeader0
    {
        /// <summary>
        /// Each count here is a full int. The first four fields take 16 bytes, the same as the
        /// packed prefix of WEM_File_ResHeader.
        /// </summary>
        public int ver;                     // 버전 (2.1 or 2.0)
        public int nChannel;                // 전체 채널수 : 6 or 12
        public int nDev;                    // 디바이스 채널박스에 장착된 디바이스 수 : 3 or 4
        public int nCh;                     // 채널당 채널수 : 2 or 3

        /// <summary>
        /// The serial number is a fixed 24-byte field. Nothing in this code guarantees a
        /// terminating zero.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public sbyte[] cSerial;             // 시리얼 번호

        /// <summary>
        /// HeadSize sits at offset 40 in both header variants, because the prefix and the serial
        /// add up to the same length.
        /// </summary>
        public int HeadSize;                // 연결된 WEM_File_Data의 Size
        public int BchHeadSize;				// 응용프로그램 사용
        /// <summary>
        /// The array is marshalled as exactly 50 ints, or 200 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[] SchHeadSize;			// 응용프로그램 사용

        /// <summary>
        /// Offset 248 is already a multiple of 8, so no padding comes before the Int64.
        /// </summary>
        public Int64 StartTime;             // 테스트 시작 시간
        public Int64 LastTime;              // 테스트 마지막 시간		
        /// <summary>
        /// These are fixed-length character buffers. Text longer than the buffer is cut off by
        /// whoever fills it, and shorter text leaves the remaining bytes as they were set.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public sbyte[] sSeqFile;            // 시퀀스 파일 명
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public sbyte[] Tester;              // 작업자
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public sbyte[] Memo;				// 메모
    }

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
    public struct WEM_File_ResHeader // 파일 header : 122 + 260 + 30 + 50 = 462, 총 (122+260+30+50)+(4)+(2)+(4+2+2) = 462+14 = 476
    {
        /// <summary>
        /// Each one-byte count is paired with another byte and a UInt16, so each group fills 4
        /// bytes without padding. For example, ver takes 4 bytes and each of the three groups takes
        /// 4, giving 16.
        /// </summary>
        public int ver;                     // 버전 (4) (2.1 or 2.0)
        public byte nChannel;               // 전체 채널수 (1) : 6 or 12
        /// <summary>
        /// This byte keeps VerUSB on a 2-byte boundary. Removing it moves every field after it.
        /// </summary>
        public byte unused1;                // (1)
        public UInt16 VerUSB;               // (2)
        public byte nDev;                   // 디바이스 채널박스에 장착된 디바이스 수 (1) : 3 or 4
        public byte FlowStat;               // (1)
        public UInt16 VerFPGA;              // (2)
        public byte nCh;                    // 채널당 채널수 (1) : 2 or 3
        public byte ErrStat;                // (1)
        public UInt16 VerDSP;               // (2)
        /// <summary>
        /// The serial number starts at offset 16 and ends at offset 40.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public sbyte[] cSerial;             // 시리얼 번호	(24)		

        /// <summary>
        /// HeadSize is at offset 40, as in WEM_File_ResHeader0, so both header variants agree up to
        /// here.
        /// </summary>
        public int HeadSize;                // 연결된 WEM_File_Data의 Size Add@170531 (4)
        public int BchHeadSize;				// 응용프로그램 사용
        /// <summary>
        /// The array is marshalled as exactly 50 ints, or 200 bytes. Fewer elements throw during
        /// marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[] SchHeadSize;			// 응용프로그램 사용	(200)

        /// <summary>
        /// StartTime is at offset 248, which is 8-aligned, so no padding is added before it.
        /// </summary>
        public Int64 StartTime;             // 테스트 시작 시간
        public Int64 LastTime;              // 테스트 마지막 시간	
        /// <summary>
        /// This is a fixed 260-byte name buffer. A terminating zero is not guaranteed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public sbyte[] sSeqFile;            // 시퀀스 파일 명
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public sbyte[] Tester;              // 작업자
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public sbyte[] Memo;				// 메모
    }

}
