/*
 * One sampling rule for a step: whether it is on, what it samples on, a comparison and its time or
 * value threshold. The default interval is 1000 ms, which is one second.
 */
using System;

namespace LantaDor.Sequence.Schedule
{
	[Serializable]
	public class SampCond
	{
		public eSampType Type { get; set; }
		public bool Enable { get; set; }
		public eCondition Condition { get; set; }
		public TimeSpan TimeValue { get; set; }
		public double Value { get; set; }
		public TimeSpan DeltaT { get; set; }

		public SampCond(bool enable, eSampType type)
		{
			Enable = enable;
			Type = type;
			Condition = eCondition.MoreThan;
			TimeValue = new TimeSpan(0, 0, 0, 0, 1000);
			Value = 0;
			DeltaT = new TimeSpan();
		}
	}
}
