/*
 * Turns SCV technique settings into a cycle-mode schedule of up to four steps, named in order. An
 * optional CNDR initial-delay step comes first, then an optional CNDV deposition hold. A CNDV
 * quiet-time hold at the initial potential is always added. Last comes a CSTEPV test sweep from
 * the initial potential through the middle potential to the final potential over Segment segments.
 * The test step ends the run at step end or when the current exceeds LimitCurrent. With both
 * options enabled the steps are 1STEP to 4STEP; with neither, the quiet step is 1STEP and the test
 * step is 2STEP.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
	[Serializable]
	public class TechSCV
	{
		public InitialDelay InitialDelay { get; set; }
		public Deposition Deposition { get; set; }
		public TimeSpan QuietTime { get; set; }
		public double InitPotential { get; set; }
		public eRefOption InitOption { get; set; }
		public double MidPotential { get; set; }
		public eRefOption MidOption { get; set; }
		public double FinalPotential { get; set; }
		public eRefOption FinalOption { get; set; }
		public double ScanRate { get; set; }
		public int Segment { get; set; }
		public double SamplePeriod { get; set; }
		public double LimitCurrent { get; set; }
		public int IRangeIndex { get; set; }

		public static SchData ConvertToSchData(TechSCV techSCV)
		{
			SchData schdata = new SchData();
			schdata.Mode = eSchMode.Cycle;
			schdata.SchStepList = new List<SchStep>();

			// step
			SchStep step;
			CutOffConds condition;
			int stepNo = 1;

			// initial delay
			if (techSCV.InitialDelay.Enable)
			{
				step = new SchStep(string.Format("{0}STEP", stepNo));
				step.Control.Type = eCtrlType.CNDR;

				condition = new CutOffConds();
				condition.And2 = false;
				condition.TurnStep = "Next Step";
				condition.CutOff1.Type = eCutoffType.StepTime;
				condition.CutOff1.Condition = eCondition.MoreThan;
				condition.CutOff1.TimeValue = techSCV.InitialDelay.Duration;
				step.CutOffCondsList.Add(condition);

				// As in TechPIV, a negative stability is made positive in place on the caller's
				// object, and zero skips the dV/dt cutoff.
				if (techSCV.InitialDelay.Stability < 0)
				{
					techSCV.InitialDelay.Stability *= -1;
				}

				if (techSCV.InitialDelay.Stability > 0)
				{
					condition = new CutOffConds();
					condition.And2 = false;
					condition.TurnStep = "Next Step";
					condition.CutOff1.Type = eCutoffType.dVdt;
					condition.CutOff1.Condition = eCondition.LessThan;
					condition.CutOff1.Value = techSCV.InitialDelay.Stability;
					// The stability slope is measured over a one-second DeltaT.
					condition.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
					step.CutOffCondsList.Add(condition);
				}
				
				schdata.SchStepList.Add(step);
				stepNo++;
			}
			
			// deposition
			if (techSCV.Deposition.Enable)
			{
				// The deposition step holds Deposition.Potential, using the technique's current
				// range, until Deposition.Duration has passed.
				step = new SchStep(string.Format("{0}STEP", stepNo));
				step.Control.Type = eCtrlType.CNDV;
				step.Control.Value = techSCV.Deposition.Potential;
				step.Control.Option = techSCV.Deposition.Option;
				step.Control.IRange = techSCV.IRangeIndex;

				condition = new CutOffConds();
				condition.And2 = false;
				condition.TurnStep = "Next Step";
				condition.CutOff1.Type = eCutoffType.StepTime;
				condition.CutOff1.Condition = eCondition.MoreThan;
				condition.CutOff1.TimeValue = techSCV.Deposition.Duration;
				step.CutOffCondsList.Add(condition);

				schdata.SchStepList.Add(step);
				stepNo++;
			}

			// quiet time
			step = new SchStep(string.Format("{0}STEP", stepNo));
			step.Control.Type = eCtrlType.CNDV;
			step.Control.Value = techSCV.InitPotential;
			step.Control.Option = techSCV.InitOption;
			step.Control.IRange = techSCV.IRangeIndex;

			condition = new CutOffConds();
			condition.And2 = false;
			condition.TurnStep = "Next Step";
			condition.CutOff1.Type = eCutoffType.StepTime;
			condition.CutOff1.Condition = eCondition.MoreThan;
			condition.CutOff1.TimeValue = techSCV.QuietTime;
			step.CutOffCondsList.Add(condition);

			schdata.SchStepList.Add(step);
			stepNo++;

			// test
			step = new SchStep(string.Format("{0}STEP", stepNo));
			step.Control.Type = eCtrlType.CSTEPV;
			step.Control.Value = techSCV.InitPotential;
			step.Control.Value2 = techSCV.MidPotential;
			step.Control.Value3 = techSCV.FinalPotential;
			// Here Value4 carries SamplePeriod, while TechPIV puts StepPotential in this slot.
			step.Control.Value4 = techSCV.SamplePeriod;
			step.Control.Option = techSCV.InitOption;
			step.Control.Option2 = techSCV.MidOption;
			step.Control.Option3 = (byte)techSCV.FinalOption;
			step.Control.ScanValue = Math.Abs(techSCV.ScanRate);
			// Segment is copied as given, while TechPIV always sets 1.
			step.Control.Segment = techSCV.Segment;
			step.Control.IRange = techSCV.IRangeIndex;

			// Passing true sets Fixed on the StepEnd cutoff.
			condition = new CutOffConds(true);
			condition.And2 = false;
			condition.TurnStep = "End";
			condition.CutOff1.Type = eCutoffType.StepEnd;
			condition.CutOff1.Condition = eCondition.MoreThan;
			step.CutOffCondsList.Add(condition);

			// This current cutoff is always added. It has only an upper bound, uses LimitCurrent
			// without Math.Abs, and has no LessThan counterpart, unlike TechPIV's optional pair.
			condition = new CutOffConds();
			condition.And2 = false;
			condition.TurnStep = "End";
			condition.CutOff1.Type = eCutoffType.Current;
			condition.CutOff1.Condition = eCondition.MoreThan;
			condition.CutOff1.Value = techSCV.LimitCurrent;
			step.CutOffCondsList.Add(condition);

			// All five default sampling conditions are disabled for the test step; this relies on
			// the order the SchStep constructor adds them in.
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
