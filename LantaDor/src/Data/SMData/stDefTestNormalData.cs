using System;

using System.Runtime.InteropServices;

namespace LantaDor.Data.SMData
{
	/// <summary>
	/// In this variant the counters are full ints, so the float times and counters alternate
	/// without padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestNormalData0 // 80 : 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public float TestTime;   //4
		public int nBatStep;	//4

		public float FileTime;  //4
		public int nCycle;			//4

		public float CycleTime;	//4
		public int nTaskNo;		//4

		public float TaskTime;	//8
		public float Ampere;		//4

		public float Voltage;		//4
		public float fOCP;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float ACapacity;
		public float Energy;

		public float IR;
	}

	/// <summary>
	/// Each ushort counter is followed by 2 bytes of padding before the next float.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestNormalData // 80 : 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public float TestTime;   //4
		public ushort nBatStep;     //2
							 // 2byte padding
		public float FileTime;  //4
		public ushort nCycle;       //2
							//2byte padding
		public float CycleTime; //4
		public ushort nTaskNo;	//2
							// 2byte padding
		public float TaskTime;	//8
		public float Ampere;		//4

		public float Voltage;		//4
		public float fOCP;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float Capacity;
		public float Energy;
		
		public float IR;
	}

	/// <summary>
	/// The times are doubles. Each counter is padded up to the next 8-byte boundary, so FileTime is
	/// at offset 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestNormalData1 // 80 : 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public double TestTime;   //8
		public ushort nBatStep;     //2
					 // 2byte padding
		public double FileTime; //8
		public short nCycle;            //2
							// 2byte padding
		public double CycleTime;    //8
		public ushort nTaskNo;      //2
							// 2byte padding
		public double TaskTime; //8
		public float Ampere;		//4

		public float Voltage;		//4
		public float fOCP;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float ACapacity;
		public float Energy;

		public float IR;
	}
	/// <summary>
	/// This variant replaces the single capacity and energy fields with separate plus and minus
	/// values, so IR moves back by 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public unsafe struct stDefTestNormalData2 // 80 : 노말 데이터 저장용 ( 시간용 64 + AD보드 저장용 16 )
	{
		// 시간용.. 64 byte
		public double TestTime;   //8
		public ushort nBatStep;     //2
					 // 2byte padding
		public double FileTime; //8
		public short nCycle;            //2
							// 2byte padding
		public double CycleTime;    //8
		public ushort nTaskNo;      //2
							// 2byte padding
		public double TaskTime; //8
		public float Ampere;		//4

		public float Voltage;		//4
		public float fOCP;			//4

		public float Temperature;	// 4
		public fixed float AUX[3]; //12 AUX1, AUX2

		public float PlusCapa;
		public float MinusCapa;
		public float PlusEnergy;
		public float MinusEnergy;

		public float IR;
	}
}
