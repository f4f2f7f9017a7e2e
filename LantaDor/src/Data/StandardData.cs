/*
 * Defines the serializable records for a recorded test data file and its rows, plus the report
 * rows built from them. DataHeader fixes 22 named, typed columns in the same order as the
 * UnitRawData properties from WriteTime to Ocp. UnitReportGeneralData and UnitReportCycleData are
 * filled from a raw sample or from the plain grid row classes, and their charge fields can then be
 * scaled by 3600 in either direction. DataFileHeader holds a SeqDataSet and a TestReport, so those
 * types must also be serializable for a header to be serialized.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Data
{
	[Serializable]
	public class DataFileHeader
	{
		public String Version { get; set; }
		public String Model { get; set; }
		public String SIFVersion { get; set; }
		public String SerialNo { get; set; }
		public String OrderNo { get; set; }
		public String DeviceType { get; set; }
		public String AppVer { get; set; }
		public String FirmVer { get; set; }
		public bool UnitCoulomb { get; set; }
		public UInt32 BaseTick { get; set; }
		public String FileName { get; set; }
		public DateTime StartTime { get; set; }
		public DataFile.eFormat Format { get; set; }
		public SeqDataSet SeqDataSet { get; set; }
		public TestReport StartReport { get; set; }
	}

	[Serializable]
	public class DataHeader
	{
		public Int64 DataCount { get; set; }
		public Int64 EndTime { get; set; }
		public List<UnitDataInfor> ColumnList { get; set; }

		public DataHeader()
		{
			// DataCount and EndTime start at -1 rather than 0, so an unassigned header differs
			// from one that records zero rows.
			DataCount = -1;
			EndTime = -1;
			ColumnList = new List<UnitDataInfor>();
			// Every unit string is empty, and the four time columns are typed Int64 although
			// UnitRawData holds them as DateTime and TimeSpan.
			ColumnList.Add(new UnitDataInfor("DATE TIME", "", typeof(Int64)));
			ColumnList.Add(new UnitDataInfor("CHANNEL", "", typeof(Int32)));
			ColumnList.Add(new UnitDataInfor("TEST TIME", "", typeof(Int64)));
			ColumnList.Add(new UnitDataInfor("STEP TIME", "", typeof(Int64)));
			ColumnList.Add(new UnitDataInfor("CYCLE TIME", "", typeof(Int64)));
			ColumnList.Add(new UnitDataInfor("STEP INDEX", "", typeof(Int32)));
			ColumnList.Add(new UnitDataInfor("TOTAL STEP", "", typeof(Int32)));
			ColumnList.Add(new UnitDataInfor("CYCLE INDEX", "", typeof(Int32)));

			// The status columns are typed byte, while UnitRawData holds them as DataFile enums.
			ColumnList.Add(new UnitDataInfor("RUN STATUS", "", typeof(byte)));
			ColumnList.Add(new UnitDataInfor("RUNNING STATUS", "", typeof(byte)));
			ColumnList.Add(new UnitDataInfor("CELL STATUS", "", typeof(byte)));

			ColumnList.Add(new UnitDataInfor("I RANGE INDEX", "", typeof(Int32)));
			ColumnList.Add(new UnitDataInfor("I RANGE", "", typeof(string)));
			ColumnList.Add(new UnitDataInfor("VOLTAGE", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("CURRENT", "", typeof(Double)));

			ColumnList.Add(new UnitDataInfor("CHARGE Q", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("DISCHARGE Q", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("CHARGE E", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("DISCHARGE E", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("AUX. VOLTAGE", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("TEMPERATURE", "", typeof(Double)));
			ColumnList.Add(new UnitDataInfor("OCP", "", typeof(Double)));
		}
	}

	[Serializable]
	public class UnitDataInfor
	{
		public String Name { get; set; }
		public String Unit { get; set; }
		public Type DataType { get; set; }

		public UnitDataInfor(String name, String unit, Type datatype)
		{
			Name = name;
			Unit = unit;
			DataType = datatype;
		}
	}

	[Serializable]
	public class DataFileTail
	{
		public Int64 DataCount { get; set; }
		public DateTime EndTime { get; set; }
	}

	/// <summary>
	/// Index and Auxs are the only properties with no matching DataHeader column.
	/// </summary>
	[Serializable]
	public class UnitRawData
	{
		public int Index { get; set; }
		public DateTime WriteTime { set; get; }
		public int Channel { set; get; }
		public TimeSpan TestTime { set; get; }
		public TimeSpan StepTime { set; get; }
		public TimeSpan CycleTime { set; get; }
		public int StepIndex { set; get; }
		public int TotalStep { set; get; }
		public int CycleIndex { set; get; }
		public DataFile.eDevRunStatus RunStatus { set; get; }
		public DataFile.eRunningStatus RunningStatus { set; get; }
		public DataFile.eCellStatus CellStatus { set; get; }

		public int IRange { get; set; }
		public String IRangeString { set; get; }
		public double Voltage { set; get; }
		public double Current { set; get; }

		public double ChargeQ { set; get; }
		public double DischargeQ { set; get; }
		public double ChargeE { set; get; }
		public double DischargeE { set; get; }
		public double Auxiliary { set; get; }
		public double Temperature { set; get; }
		public double Ocp { set; get; }
		
		/// <summary>
		/// Each instance allocates its own three-element array, so Auxs[0] to Auxs[2] can be
		/// written at once.
		/// </summary>
		public double[] Auxs { set; get; } = new double[3];
	}

	/// <summary>
	/// The raw-sample constructor leaves Power, Load and every accumulated charge, energy and power
	/// field at 0, and the grid-row constructor fills only Power, Load, AccQ and AbsQ among them.
	/// </summary>
	[Serializable]
	public class UnitReportGeneralData
	{
		public TimeSpan TestTime { get; set; }
		public int CycleNo { get; set; }
		public TimeSpan CycleTime { get; set; }
		public int StepNo { get; set; }
		public int TotalStep { get; set; }
		public TimeSpan StepTime { get; set; }
		public double Current { set; get; }
		public double Voltage { set; get; }
		public double Auxiliary { set; get; }
		public double[] Auxs { set; get; }	
		public double Temperature { set; get; }
		public double Ocp { set; get; }
		public string Range { set; get; }
		public bool Rest { set; get; }
		public double Power { set; get; }
		public double Load { set; get; }
		public double AccQ { set; get; }
		public double AbsQ { set; get; }
		public double AccAbsQ { set; get; }
		public double AccWh { set; get; }
		public double ChgPwr { set; get; }
		public double DchgPwr { set; get; }
		public double ChgQ { set; get; }
		public double DchgQ { set; get; }
		public double ChgWh { set; get; }
		public double DchgWh { set; get; }
		public double DVDQ { set; get; }

		/// <summary>
		/// Leaves Auxs null, so callers must assign it before indexing.
		/// </summary>
		public UnitReportGeneralData()
		{
			
		}

		public UnitReportGeneralData(UnitRawData urdata)
		{
			TestTime = urdata.TestTime;
			CycleNo = urdata.CycleIndex;
			CycleTime = urdata.CycleTime;
			StepNo = urdata.StepIndex;
			TotalStep = urdata.TotalStep;
			StepTime = urdata.StepTime;
			Current = urdata.Current;
			Voltage = urdata.Voltage;
			Auxiliary = urdata.Auxiliary;
			// This assigns the array reference, so the row and the raw sample share one Auxs array
			// and a write through either shows in both.
			Auxs = urdata.Auxs;
			Temperature = urdata.Temperature;
			Ocp = urdata.Ocp;
			Range = urdata.IRangeString;
			// Rest is true only for CellStatus REST, and every other status gives false.
			Rest = (urdata.CellStatus == DataFile.eCellStatus.REST) ? true : false;
		}

		/// <summary>
		/// Grid rows carry no total step count, so TotalStep stays 0 here.
		/// </summary>
		public UnitReportGeneralData(GridGenRowData ggrd)
		{
			Auxs = new double[3];
			TestTime = ggrd.TestTime;
			CycleNo = ggrd.CycNo;
			CycleTime = ggrd.CycTime;
			StepNo = ggrd.StepNo;
			StepTime = ggrd.StepTime;
			Current = ggrd.Current;
			Voltage = ggrd.Voltage;
			// Auxiliary repeats the first auxiliary voltage, the same value as Auxs[0].
			Auxiliary = ggrd.AuxV1;
			Auxs[0] = ggrd.AuxV1;
			Auxs[1] = ggrd.AuxV2;
			Auxs[2] = ggrd.AuxV3;
			Temperature = ggrd.Temp;
			Ocp = ggrd.Ocp;
			Range = ggrd.IRange;
			Rest = ggrd.Rest;
			Power = ggrd.Power;
			Load = ggrd.Load;
			AccQ = ggrd.AccQ;
			AbsQ = ggrd.AbsQ;
		}

		/// <summary>
		/// Scales the charge fields and DVDQ by 3600, so AccQ 0.5 becomes 1800, and leaves the
		/// energy and power fields unchanged. ConvertUnitAhr divides by the same factor. Neither
		/// method records which scale is current, so two calls in a row scale twice.
		/// </summary>
		public void ConvertUnitC()
		{
		    AccQ *= 3600;
			AbsQ *= 3600;
			AccAbsQ *= 3600;
			ChgQ *= 3600;
			DchgQ *= 3600;
			
			DVDQ *= 3600;
		}

		public void ConvertUnitAhr()
		{
			AccQ /= 3600;
			AbsQ /= 3600;
			AccAbsQ /= 3600;
			ChgQ /= 3600;
			DchgQ /= 3600;
			DVDQ /= 3600;
		}
	}

	/// <summary>
	/// The grid-row constructor leaves MinV, the three voltage averages, AccQ_Q0, ChgPwr and
	/// DchgPwr at 0.
	/// </summary>
	[Serializable]
	public class UnitReportCycleData
	{
		public int CycleNo { set; get; }

		public double ChgQ { set; get; }
		public double DChgQ { set; get; }
		public double AccQ { set; get; }
		public double ChgEgy { set; get; }
		public double DChgEgy { set; get; }
		public double AccEgy { set; get; }
		public double CoulEff { set; get; }
		public double EgyEff { set; get; }
		public double MaxV { set; get; }
		public double MinV { set; get; }
		public double ChgVAvg { set; get; }
		public double DChgVAvg { set; get; }
		public double VAvg { set; get; }
		public double ChgLastV { set; get; }
		public double DChgLastV { set; get; }
		public double ChgQs { set; get; }
		public double DChgQs { set; get; }
		public double AccQ_Q0 { set; get; }
		public double ChgPwr { set; get; }
		public double DchgPwr { set; get; }

		public UnitReportCycleData()
		{
			
		}

		public UnitReportCycleData(GridCycRowData gcrd)
		{
			CycleNo = gcrd.CycNo;
			ChgQ = gcrd.ChgQ;
			DChgQ = gcrd.DchgQ;
			AccQ = gcrd.AccQ;
			ChgEgy = gcrd.ChgE;
			DChgEgy = gcrd.DchgE;
			AccEgy = gcrd.AccE;
			CoulEff = gcrd.CEff;
			EgyEff = gcrd.EEff;
			MaxV = gcrd.MaxV;
			ChgLastV = gcrd.ChgLV;
			DChgLastV = gcrd.DchgLV;
			ChgQs = gcrd.ChgQs;
			DChgQs = gcrd.DchgQs;
		}

		/// <summary>
		/// Scales the six charge fields by 3600. Energy, efficiency and voltage fields are left
		/// alone, and ConvertUnitAhr undoes one call.
		/// </summary>
		public void ConvertUnitC()
		{
			AccQ *= 3600;
			AccQ_Q0 *= 3600;
			ChgQ *= 3600;
			ChgQs *= 3600;
			DChgQ *= 3600;
			DChgQs *= 3600;
		}

		public void ConvertUnitAhr()
		{
			AccQ /= 3600;
			AccQ_Q0 /= 3600;
			ChgQ /= 3600;
			ChgQs /= 3600;
			DChgQ /= 3600;
			DChgQs /= 3600;
		}
	}

	/// <summary>
	/// The End and Index fields are not copied into UnitReportGeneralData. The class has no
	/// [Serializable] mark, so BinaryFormatter rejects it.
	/// </summary>
	public class GridGenRowData
	{
		public bool End;
		public Int64 Index;
		public TimeSpan TestTime;
		public int CycNo;
		public TimeSpan CycTime;
		public int StepNo;
		public TimeSpan StepTime;
		public double Current;
		public double Voltage;
		public double AuxV1;
		public double AuxV2;
		public double AuxV3;
		public double Temp;
		public double Ocp;
		public double Power;
		public double Load;
		public double AccQ;
		public double AbsQ;
		public String IRange;
		public bool Rest;
	}

	/// <summary>
	/// End and Index are likewise dropped when a row becomes a UnitReportCycleData.
	/// </summary>
	public class GridCycRowData
	{
		public bool End;
		public Int64 Index;
		public int CycNo;
		public double ChgQ;
		public double DchgQ;
		public double AccQ;
		public double ChgE;
		public double DchgE;
		public double AccE;
		public double CEff;
		public double EEff;
		public double MaxV;
		public double ChgLV;
		public double DchgLV;
		public double ChgQs;
		public double DchgQs;
	}
}
