/*
 * Turns PIV technique settings into a cycle-mode schedule. If the initial delay is enabled, a CNDR
 * rest step comes first; it moves on after the delay duration, or when dV/dt falls below the
 * stability value if that value is non-zero. One CSTEPV test step follows and ends the run at step
 * end. When EnableLimitI is set, the test step also ends once the current leaves the band
 * ±|LimitI|. Steps are named "1STEP", "2STEP" and so on, so the test step is "1STEP" without a
 * delay and "2STEP" with one.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
	[Serializable]
	public class TechPIV
	{
		public InitialDelay InitialDelay { get; set; }

		public double InitPotential { get; set; }
		public eRefOption InitOption { get; set; }

		public double FinalPotential { get; set; }
		public eRefOption FinalOption { get; set; }

		public double ScanRate { get; set; }
		public double StepPotential { get; set; }

		public bool EnableLimitI { get; set; }
		public double LimitI { get; set; }
		public int IRangeIndex { get; set; }

		public static SchData ConvertToSchData(TechPIV techpiv)
		{
			SchData schdata = new SchData();
			schdata.Mode = eSchMode.Cycle;
			schdata.SchStepList = new List<SchStep>();
			
			// step
			SchStep step;
			CutOffConds condition;
			int stepNo = 1;

			// initial delay
			if (techpiv.InitialDelay.Enable)
			{
				step = new SchStep(string.Format("{0}STEP", stepNo));
				step.Control.Type = eCtrlType.CNDR;

				// The duration cutoff and the optional stability cutoff are added as separate
				// CutOffConds entries, and both point to "Next Step".
				condition = new CutOffConds();
				condition.And2 = false;
				condition.TurnStep = "Next Step";
				condition.CutOff1.Type = eCutoffType.StepTime;
				condition.CutOff1.Condition = eCondition.MoreThan;
				condition.CutOff1.TimeValue = techpiv.InitialDelay.Duration;
				step.CutOffCondsList.Add(condition);

				// A negative stability is made positive in place, which changes the caller's
				// InitialDelay object. For example, -0.005 becomes 0.005. A value of zero adds no
				// stability cutoff.
				if (techpiv.InitialDelay.Stability < 0)
				{
					techpiv.InitialDelay.Stability *= -1;
				}

				if (techpiv.InitialDelay.Stability > 0)
				{
					condition = new CutOffConds();
					condition.And2 = false;
					condition.TurnStep = "Next Step";
					condition.CutOff1.Type = eCutoffType.dVdt;
					condition.CutOff1.Condition = eCondition.LessThan;
					condition.CutOff1.Value = techpiv.InitialDelay.Stability;
					// dV/dt is measured over a DeltaT of one second.
					condition.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
					step.CutOffCondsList.Add(condition);
				}
				
				schdata.SchStepList.Add(step);
				stepNo++;
			}

			// test
			step = new SchStep(string.Format("{0}STEP", stepNo));
			step.Control.Type = eCtrlType.CSTEPV;
			step.Control.Value = techpiv.InitPotential;
			// There is no middle vertex here, so Value2 and Option2 repeat the initial potential
			// and Segment is set to 1. Value4 carries StepPotential, where TechSCV stores
			// SamplePeriod.
			step.Control.Value2 = techpiv.InitPotential;
			step.Control.Value3 = techpiv.FinalPotential;
			step.Control.Value4 = techpiv.StepPotential;
			step.Control.Option = techpiv.InitOption;
			step.Control.Option2 = techpiv.InitOption;
			step.Control.Option3 = (byte)techpiv.FinalOption;
			// Only the magnitude of ScanRate is used.
			step.Control.ScanValue = Math.Abs(techpiv.ScanRate);
			step.Control.Segment = 1;
			step.Control.IRange = techpiv.IRangeIndex;

			// Passing true sets Fixed on this StepEnd cutoff, as TechSCV does for its test step.
			condition = new CutOffConds(true);
			condition.And2 = false;
			condition.TurnStep = "End";
			condition.CutOff1.Type = eCutoffType.StepEnd;
			condition.CutOff1.Condition = eCondition.MoreThan;
			step.CutOffCondsList.Add(condition);

			// The limit becomes two cutoffs built from |LimitI|: one above the positive limit and
			// one below the negative limit. For example, LimitI -0.01 gives cutoffs at 0.01 and
			// -0.01.
			if (techpiv.EnableLimitI)
			{
				condition = new CutOffConds();
				condition.And2 = false;
				condition.TurnStep = "End";
				condition.CutOff1.Type = eCutoffType.Current;
				condition.CutOff1.Value = Math.Abs(techpiv.LimitI);
				condition.CutOff1.Condition = eCondition.MoreThan;
				step.CutOffCondsList.Add(condition);

				condition = new CutOffConds();
				condition.And2 = false;
				condition.TurnStep = "End";
				condition.CutOff1.Type = eCutoffType.Current;
				condition.CutOff1.Value = Math.Abs(techpiv.LimitI) * (-1);
				condition.CutOff1.Condition = eCondition.LessThan;
				step.CutOffCondsList.Add(condition);
			}
			
			// All five default sampling conditions are turned off for the test step, including the
			// time sampling that the SchStep constructor enables at index 0.
			step.SampCondList[0].Enable = false;
			step.SampCondList[1].Enable = false;
			step.SampCondList[2].Enable = false;
			step.SampCondList[3].Enable = false;
			step.SampCondList[4].Enable = false;

			schdata.SchStepList.Add(step);

			return schdata;
		}
	}
}
