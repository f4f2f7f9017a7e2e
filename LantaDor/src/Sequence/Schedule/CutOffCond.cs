/*
 * Describes when a schedule step stops. CutOffCond is one threshold test made of a type, a
 * comparison, and a time or numeric value. CutOffConds pairs two such tests with the name of the
 * step to jump to. By default a step cuts off once its step time passes 30 seconds.
 */
using System;

namespace LantaDor.Sequence.Schedule
{
	[Serializable]
	public class CutOffCond
	{
		public eCutoffType Type { get; set; }
		public eCondition Condition { get; set; }
		public TimeSpan TimeValue { get; set; }
		public double Value { get; set; }
		public TimeSpan DeltaT { get; set; }

		public CutOffCond()
		{
			Type = eCutoffType.StepTime;
			Condition = eCondition.MoreThan;
			TimeValue = new TimeSpan(0, 0, 0, 30);
			Value = 0;
			DeltaT = new TimeSpan();
		}
	}

	[Serializable]
	public class CutOffConds
	{
		public bool Fixed { get; set; }
		public string TurnStep { get; set; }
		public CutOffCond CutOff1 { get; set; }
		public bool And2 { get; set; }
		public CutOffCond CutOff2 { get; set; }

		/// <summary>
		/// The converters pass true only for the StepEnd cutoff of the test step; the value is just
		/// stored in Fixed.
		/// </summary>
		public CutOffConds(bool fix = false)
		{
			Fixed = fix;
			// The default target is the first entry of SeqComm.TurnStepString, and
			// SchData.GetTurnStepIndex later resolves it to a step index.
			TurnStep = SeqComm.TurnStepString[0];
			CutOff1 = new CutOffCond();
			And2 = false;
			CutOff2 = new CutOffCond();
		}
	}
}
