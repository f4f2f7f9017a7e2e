/*
 * Holds the control settings of one schedule step as plain serializable data: a control type, up
 * to four numeric values with their reference options, a scan value, a current-range index and a
 * loop setting. The constructor fills in defaults and creates the Loop and IRangeValue objects, so
 * a new Control has no null sub-objects.
 */
using System;
using System.Collections.Generic;

namespace LantaDor.Sequence.Schedule
{
	[Serializable]
	public class Control
	{
		public eCtrlType Type { get; set; }
		public bool Tag { get; set; }
		public double Value { get; set; }
		public double ScanValue { get; set; }
		public int IRange { get; set; }
		public RangeValue IRangeValue { get; set; }
		public eRefOption Option { get; set; }
		public CtrlLoop Loop { get; set; }
		public double Value2 { get; set; }
		public eRefOption Option2 { get; set; }
		public double Value3 { get; set; }
		/// <summary>
		/// Option3 is a byte, not an eRefOption, so the technique converters cast the
		/// final-potential option to byte when they store it here.
		/// </summary>
		public byte Option3 { get; set; }
		public int Segment { get; set; }
		public double Value4 { get; set; }

		public Control()
		{
			Type = eCtrlType.Current;
			Tag = false;
			Value = 0;
			ScanValue = 0;
			IRange = 0;
			IRangeValue = new RangeValue();
			Option = eRefOption.Eref;
			Loop = new CtrlLoop();
			Value2 = 0;
			Option2 = eRefOption.Eref;
			Value3 = 0;
			Option3 = 0;
			// The default of 3 is overwritten by the converters: TechPIV sets 1 and TechSCV copies
			// its own Segment.
			Segment = 3;
			Value4 = 0;
		}
	}

	[Serializable]
	public class CtrlLoop
	{
		public eLoopType Type { get; set; }
		public int Count { get; set; }

		public CtrlLoop()
		{
			Type = eLoopType.Next;
			Count = 1;
		}
	}

	[Serializable]
	public class RangeValue
	{
		public List<string> RangeList { get; set; }
		public List<double> RangeValueList { get; set; }
		public int Index;

		public RangeValue()
		{
			RangeList = new List<string>();
			RangeValueList = new List<double>();
			Index = 0;
		}
	}
}
