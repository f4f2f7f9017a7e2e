using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestEISData0 // 80 : EIS 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public float TestTime;   //4
		/// <summary>
		/// In this variant the counters are full ints, so no padding sits between them and the
		/// times.
		/// </summary>
		public int nBatStep;	//4

		public float FileTime;  //4
		public int nCycle;			//4

		public float CycleTime;	//4
		public int nTaskNo;		//4

		public float TaskTime;	//8
		public float fFreq;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float Vdc;
		public float Idc;
		public float Zre;
		public float Zim;
		public float fSNB;
	}

	/// <summary>
	/// Each ushort counter is followed by 2 bytes of padding, so the time fields stay 4-aligned.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestEISData // 80 : EIS 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public float TestTime;   //4
		public ushort nBatStep;     //2
							 // 2byte padding
		public float FileTime;  //4
		public ushort nCycle;            //2
							// 2byte padding
		public float CycleTime; //4
		public ushort nTaskNo;      //2
							// 2byte padding
		public float TaskTime; //4
		public float fFreq;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float Vdc;
		public float Idc;
		public float Zre;
		public float Zim;
		public float fSNB;
	}
	
	/// <summary>
	/// The times are doubles. Under default alignment each 2-byte counter is followed by padding up
	/// to the next 8-byte boundary.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestEISData1 // 80 : EIS 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public double TestTime;   //8
		/// <summary>
		/// TestTime is at offset 0, nBatStep at 8, and FileTime at 16.
		/// </summary>
		public ushort nBatStep;     //2
									// 2byte padding
		public double FileTime; //8
		public short nCycle;            //2
							// 2byte padding
		public double CycleTime;    //8
		public ushort nTaskNo;      //2
							// 2byte padding
		public double TaskTime; //8
		public float fFreq;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float Vdc;
		public float Idc;
		public float Zre;
		public float Zim;
		public float fSNB;
	}
	/// <summary>
	/// The AC fields differ from stDefTestEISData1: Zre and Zim come first, and Vac and Iac are
	/// added. A reader must match the variant exactly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestEISData2 // 80 : EIS 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public double TestTime;   //8 [8] [8]
		public ushort nBatStep;     //2 [10] [2]
				// 2byte padding -> 9Cycler에서는 사이에 4byte 추가. 
		public double FileTime; //8 [18] [10]
		public short nCycle;            //2 [20] [2]
							// 2byte padding -> 9Cycler에서는 사이에 4byte 추가. 
		public double CycleTime;    //8 [28] [10]
		public ushort nTaskNo;      //2 [30] [2]
		                // 2byte padding -> 9Cycler에서는 사이에 4byte 추가. 
		public double TaskTime; //8 [38] [10]
		public float fFreq;			//4 [40] [4]

		public float Temperature;	// 4 [44] [4]
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float Zre;
		public float Zim;
		public float Vdc;
		public float Idc;
		public float Vac;
		public float Iac;
		public float fSNB;
	}
}
