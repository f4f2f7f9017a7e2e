/*
 * Turns potentiostatic settings into a Potentiostat-mode schedule of two or three steps.
 * ConvertToSchData optionally prepends a delay step built from InitialDelay, then adds a step
 * holding InitPotential and a step holding FinalPotential. Each step is bounded by its own
 * duration and by the shared LimitCurrent, and sampled at its own period. The class has no
 * constructor, so InitialDelay must be assigned before conversion, or reading its Enable throws
 * NullReferenceException.
 */
using System;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

namespace LantaDor.Sequence.Technique.COR
{
    [Serializable]
    public class TechPOT
    {
        public InitialDelay InitialDelay { get; set; }
        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }
        public TimeSpan InitDuration { get; set; }
        public TimeSpan InitSamplePeriod { get; set; }

        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }
        public TimeSpan FinalDuration { get; set; }
        public TimeSpan FinalSamplePeriod { get; set; }

        public double LimitCurrent { get; set; }

        public int IRangeIndex { get; set; }

        /// <summary>
        /// Builds a new SchData on each call; the only change made to techPOT itself is the sign
        /// flip of InitialDelay.Stability.
        /// </summary>
        public static SchData ConvertToSchData(TechPOT techPOT)
        {
            SchData schData = new SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new System.Collections.Generic.List<SchStep>();

            SchStep schStep;
            CutOffConds cutOffConds;
            // Counter for step names: with the delay on, the steps are 1STEP, 2STEP and 3STEP;
            // without it, they are 1STEP and 2STEP.
            int nStepID = 1;

            // The delay step uses the CNDR control type and moves on to the next step once step
            // time exceeds InitialDelay.Duration.
            if (techPOT.InitialDelay.Enable == true)
            {
                schStep = new SchStep(string.Format("{0}STEP", nStepID));
                schStep.Control.Type = eCtrlType.CNDR;
                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techPOT.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                // A negative stability is stored back as its absolute value on the caller's
                // object, so -0.002 becomes 0.002 here and in techPOT afterwards.
                if (techPOT.InitialDelay.Stability < 0)
                {
                    techPOT.InitialDelay.Stability *= -1;
                }

                // A zero threshold adds nothing, which leaves time as the only cutoff of the
                // delay. A positive threshold adds a second condition group: dVdt below the
                // threshold over a one-second window.
                if (techPOT.InitialDelay.Stability > 0)
                {
                    cutOffConds = new CutOffConds(false);
                    cutOffConds.And2 = false;
                    cutOffConds.TurnStep = "Next Step";
                    cutOffConds.CutOff1.Type = eCutoffType.dVdt;
                    cutOffConds.CutOff1.Condition = eCondition.LessThan;
                    cutOffConds.CutOff1.Value = techPOT.InitialDelay.Stability;
                    cutOffConds.CutOff1.DeltaT = new System.TimeSpan(0, 0, 1);
                    schStep.CutOffCondsList.Add(cutOffConds);
                }
                schData.SchStepList.Add(schStep);
                nStepID++;
            }

            // First potential hold; both voltage steps use the same IRangeIndex.
            schStep = new SchStep(string.Format("{0}STEP", nStepID));
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techPOT.InitPotential;
            schStep.Control.Option = techPOT.InitOption;
            schStep.Control.IRange = techPOT.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techPOT.InitDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            // Exceeding LimitCurrent here goes to the next step, so an over-current during the
            // initial hold still runs the final hold.
            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techPOT.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            // Indexing slots 0 to 4 relies on the SchStep constructor creating at least five
            // sampling conditions; only slot 0 is used, sampling on elapsed time InitSamplePeriod.
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techPOT.InitSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);
            nStepID++;

            schStep = new SchStep(string.Format("{0}STEP", nStepID));
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techPOT.FinalPotential;
            schStep.Control.Option = techPOT.FinalOption;
            schStep.Control.IRange = techPOT.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techPOT.FinalDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            // In the final step the same current limit ends the schedule instead of moving on; its
            // time limit says Next Step, but no step follows it in this schedule.
            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "End";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techPOT.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techPOT.FinalSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);

            return schData;
        }
    }
}
