/*
 * A schedule is a mode plus an ordered list of steps. Each step carries its control settings, five
 * sampling conditions, its sets of cutoff conditions and a Bza settings block. GetTurnStepIndex
 * resolves a cutoff's TurnStep text to the index of the step that runs next, and -1 means no
 * further step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LantaDor.Sequence.Schedule
{
	[Serializable]
	public class SchData
	{
		public eSchMode Mode { get; set; }
		public List<SchStep> SchStepList { get; set; }

		// Step 이동에 따른 Step Index
		public static int GetTurnStepIndex(List<SchStep> list, int current, string turnstep)
		{
			// -1 is returned for "End", for "Next Step" on the last step and for a name that
			// matches no step. For example, current 2 in a three-step list with "Next Step" gives
			// -1.
			int no = -1;

			if (turnstep == "Next Step")
			{
				if (current + 1 < list.Count)
				{
					no = current + 1;
				}
			}

			else if (turnstep == "This Step")
			{
				no = current;
			}

			else if (turnstep == "End")
			{
				no = -1;
			}

			else
			{
				// Any other text is taken as a step name and compared with string.Equals, which is
				// case-sensitive. If step names repeat, the first match wins.
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].Name.Equals(turnstep))
					{
						no = i;
						break;
					}
				}
			}
			
			return no;
		}
	}
	
	[Serializable]
	public class SchStep
	{
		public string Name { get; set; }
		
		public Control Control { get; set; }						// Step Control Value
		
		public List<SampCond> SampCondList { get; set; }		// Sampling Condition
		public List<CutOffConds> CutOffCondsList { get; set; }	// Cutoff Condition

		public CBzaSet BzaSet { get; set; }						// Bza Info

		public SchStep(string name)
		{
			Name = name;
			Control = new Control();
			SampCondList = new List<SampCond>();
			CutOffCondsList = new List<CutOffConds>();

			// The order is fixed: index 0 is time sampling and is enabled, and indexes 1 to 4 are
			// the derivative conditions, which start disabled. The converters switch these off by
			// position, so they depend on this order.
			SampCondList.Add(new SampCond(true, eSampType.Time));
			SampCondList.Add(new SampCond(false, eSampType.dVdt));
			SampCondList.Add(new SampCond(false, eSampType.dIdt));
			SampCondList.Add(new SampCond(false, eSampType.dTdt));
			SampCondList.Add(new SampCond(false, eSampType.dAuxVdt));

			BzaSet = new CBzaSet();
		}
	}
	
	[Serializable]
	public class CBzaSet
	{
		public double InitFreq { get; set; }
		public double FinalFreq { get; set; }
		public int Density { get; set; }
		public int Iteration { get; set; }

		public int IRangeIdx { get; set; }
		public double IRangeValue { get; set; }
		public double MaxInitDelay { get; set; }

		public int SkipCycle { get; set; }
		public bool AutoGen { get; set; }
		public String DataFileName { get; set; }

		public CBzaSet()
		{
			InitFreq = 1000;
			FinalFreq = 1;
			Density = 10;
			Iteration = 1;
			IRangeIdx = 2;
			IRangeValue = 0.2;
			MaxInitDelay = 12;
			SkipCycle = 1;
			AutoGen = true;
			DataFileName = String.Empty;
		}
	}
}
