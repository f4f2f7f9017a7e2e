/*
 * Turns single-sweep potential settings into a Potentiostat-mode schedule. ConvertToSchData builds
 * the same optional delay step as TechPOT. It then adds one CSTEPV step that carries the initial
 * and final potentials, the sample period and the scan rate as control values, and the schedule
 * ends when that step ends. Every sampling slot of the sweep step is disabled.
 */
using System;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

namespace LantaDor.Sequence.Technique.COR
{
    [Serializable]
    public class TechTFL
    {
        public InitialDelay InitialDelay { get; set; }
        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }
        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }
        public double ScanRate { get; set; }
        public double SamplePeriod { get; set; }
        public int IRangeIndex { get; set; }

        public static SchData ConvertToSchData(TechTFL techTfl)
        {
            SchData schData = new SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new System.Collections.Generic.List<SchStep>();

            SchStep schStep;
            CutOffConds cutOffConds;
            int nStepID = 1;

            // Same delay step as in TechPOT.ConvertToSchData: CNDR control, ended once step time
            // exceeds InitialDelay.Duration.
            if (techTfl.InitialDelay.Enable == true)
            {
                schStep = new SchStep(string.Format("{0}STEP", nStepID));
                schStep.Control.Type = eCtrlType.CNDR;
                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techTfl.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                // As in TechPOT, a negative stability is written back as its absolute value on
                // techTfl, and only a positive value adds the dVdt-below-threshold cutoff over one
                // second.
                if (techTfl.InitialDelay.Stability < 0)
                {
                    techTfl.InitialDelay.Stability *= -1;
                }
                if (techTfl.InitialDelay.Stability > 0)
                {
                    cutOffConds = new CutOffConds(false);
                    cutOffConds.And2 = false;
                    cutOffConds.TurnStep = "Next Step";
                    cutOffConds.CutOff1.Type = eCutoffType.dVdt;
                    cutOffConds.CutOff1.Condition = eCondition.LessThan;
                    cutOffConds.CutOff1.Value = techTfl.InitialDelay.Stability;
                    cutOffConds.CutOff1.DeltaT = new System.TimeSpan(0, 0, 1);
                    schStep.CutOffCondsList.Add(cutOffConds);
                }
                schData.SchStepList.Add(schStep);
                nStepID++;
            }

            // The sweep step is 1STEP, or 2STEP after a delay. FinalPotential fills both Value2
            // and Value3, FinalOption fills Option2 and, cast to byte, Option3, and Segment is 1.
            // SamplePeriod travels as Value4 rather than as a sampling condition.
            schStep = new SchStep(string.Format("{0}STEP", nStepID));
            schStep.Control.Type = eCtrlType.CSTEPV;
            schStep.Control.Value = techTfl.InitPotential;
            schStep.Control.Value2 = techTfl.FinalPotential;
            schStep.Control.Value3 = techTfl.FinalPotential;
            schStep.Control.Value4 = techTfl.SamplePeriod;
            schStep.Control.Option = techTfl.InitOption;
            schStep.Control.Option2 = techTfl.FinalOption;
            schStep.Control.Option3 = (byte)techTfl.FinalOption;
            // The sign of ScanRate is dropped, so -0.05 and 0.05 give the same ScanValue.
            schStep.Control.ScanValue = Math.Abs(techTfl.ScanRate);
            schStep.Control.Segment = 1;
            schStep.Control.IRange = techTfl.IRangeIndex;

            // The only cutoff group is built with the true constructor flag and goes to End on
            // StepEnd, so the schedule finishes when the sweep step completes.
            cutOffConds = new CutOffConds(true);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "End";
            cutOffConds.CutOff1.Type = eCutoffType.StepEnd;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            schStep.CutOffCondsList.Add(cutOffConds);

            // Indexing slots 0 to 4 relies on SchStep providing at least five sampling conditions;
            // all of them are turned off for this step.
            schStep.SampCondList[0].Enable = false;
            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);

            return schData;
        }
    }
}
