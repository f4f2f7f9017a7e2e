/*
 * Builds a potentiostat schedule for LSV as a chain of numbered steps. ConvertToSchData adds an
 * optional delay step and an optional Deposition step. It then always adds a CNDV step set to
 * InitPotential for QuietTime and a VSCAN step from InitPotential to FinalPotential at ScanRate.
 * Every step except the scan moves to the next step; the scan ends the schedule on completion or
 * on current above LimitCurrent. With both options on, the steps run from 1STEP to 4STEP; with
 * neither, only 1STEP and 2STEP exist.
 */
using System;
using System.Collections.Generic;

namespace LantaDor.Sequence.Technique.EAS
{
    [Serializable]
    public class TechLSV
    {
        // 登录用
        public Technique.BAT.InitialDelay InitialDelay { get; set; }        // Initial Delay
        public Technique.BAT.Deposition Deposition { get; set; }             // Deposition(Conditioning)
        
        // 设定用 Parameters
        public TimeSpan QuietTime { get; set; }       // requence Delay/s
        public double InitPotential { get; set; }       // Initial Potential /V
        public eRefOption InitOption { get; set; }            // 参照极
        public double FinalPotential { get; set; }       // Final Potential /V
        public eRefOption FinalOption { get; set; }           // 参照极
        public double ScanRate { get; set; }        // Scan Rate /(mV/s)
        public double SamplePeriod { get; set; }    // Sample Period /s
        public double LimitCurrent { get; set; }    // Limit Current/mA
        /// <summary>
        /// Goes to the Deposition, quiet and scan steps, but not to the delay step.
        /// </summary>
        public int IRangeIndex { get; set; }

        /// <summary>
        /// Returns a new SchData. InitialDelay and Deposition must not be null, since their Enable
        /// flags are read. A negative InitialDelay.Stability is made positive on the caller's
        /// object.
        /// </summary>
        public static Schedule.SchData ConvertToSchData(TechLSV techLsv)
        {
            Schedule.SchData schData = new Schedule.SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<Schedule.SchStep>();
            Schedule.SchStep schStep;
            Schedule.CutOffConds cutOffCond;
            int stepIndex = 1;
            if (techLsv.InitialDelay.Enable)
            {
                // 初回外挿
                schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
                schStep.Control.Type = eCtrlType.CNDR;
                cutOffCond = new Schedule.CutOffConds(false);
                cutOffCond.And2 = false;
                cutOffCond.TurnStep = "Next Step";
                cutOffCond.CutOff1.Type = eCutoffType.StepTime;
                cutOffCond.CutOff1.Condition = eCondition.MoreThan;
                cutOffCond.CutOff1.TimeValue = techLsv.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffCond);
                if (techLsv.InitialDelay.Stability < 0)
                {
                    techLsv.InitialDelay.Stability *= -1;
                }
                // Zero stability leaves step time as the delay step's only cut-off; a positive
                // value adds a dVdt-below cut-off with DeltaT of 1 s.
                if (techLsv.InitialDelay.Stability > 0)
                {
                    cutOffCond = new Schedule.CutOffConds(false);
                    cutOffCond.And2 = false;
                    cutOffCond.TurnStep = "Next Step";
                    cutOffCond.CutOff1.Type = eCutoffType.dVdt;
                    cutOffCond.CutOff1.Condition = eCondition.LessThan;
                    cutOffCond.CutOff1.Value = techLsv.InitialDelay.Stability;
                    cutOffCond.CutOff1.DeltaT = TimeSpan.FromSeconds(1);
                    schStep.CutOffCondsList.Add(cutOffCond);
                }
                schData.SchStepList.Add(schStep);
                stepIndex++;
            }
            // When enabled, the Deposition step follows the delay step and shifts the names of
            // later steps up by one.
            if (techLsv.Deposition.Enable)
            {
                // Deposition
                schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
                // The step uses the Deposition potential and option, lasts Deposition.Duration,
                // and has no current limit.
                schStep.Control.Type = eCtrlType.CNDV;
                schStep.Control.Value = techLsv.Deposition.Potential;
                schStep.Control.Option = techLsv.Deposition.Option;
                schStep.Control.IRange = techLsv.IRangeIndex;
                cutOffCond = new Schedule.CutOffConds(false);
                cutOffCond.And2 = false;
                cutOffCond.TurnStep = "Next Step";
                cutOffCond.CutOff1.Type = eCutoffType.StepTime;
                cutOffCond.CutOff1.Condition = eCondition.MoreThan;
                cutOffCond.CutOff1.TimeValue = techLsv.Deposition.Duration;
                schStep.CutOffCondsList.Add(cutOffCond);
                schData.SchStepList.Add(schStep);
                stepIndex++;
            }

            // 静置
            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            // The quiet step uses the same control type as deposition, set to InitPotential, and
            // its only exit is QuietTime. The scan below also starts from InitPotential.
            schStep.Control.Type = eCtrlType.CNDV;
            schStep.Control.Value = techLsv.InitPotential;
            schStep.Control.Option = techLsv.InitOption;
            schStep.Control.IRange = techLsv.IRangeIndex;
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "Next Step";
            cutOffCond.CutOff1.Type = eCutoffType.StepTime;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.TimeValue = techLsv.QuietTime;
            schStep.CutOffCondsList.Add(cutOffCond);
            schData.SchStepList.Add(schStep);
            stepIndex++;

            // Scan
            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.VSCAN;
            // Value and Value2 both hold the start potential and Value3 holds the end potential.
            // Option and Option2 use InitOption, while Option3 holds FinalOption cast to byte.
            schStep.Control.Value = techLsv.InitPotential;
            schStep.Control.Value2 = techLsv.InitPotential;
            schStep.Control.Value3 = techLsv.FinalPotential;
            schStep.Control.Option = techLsv.InitOption;
            schStep.Control.Option2 = techLsv.InitOption;
            schStep.Control.Option3 = (byte)techLsv.FinalOption;
            // ScanValue takes the magnitude of ScanRate, so -50 mV/s becomes 50.
            schStep.Control.ScanValue = Math.Abs(techLsv.ScanRate);
            schStep.Control.Segment = 1;
            schStep.Control.IRange = techLsv.IRangeIndex;
            // Both exits lead to End: either the scan finishes, or current is more than
            // LimitCurrent.
            cutOffCond = new Schedule.CutOffConds(true);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.StepEnd;
            schStep.CutOffCondsList.Add(cutOffCond);
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.Current;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.Value = techLsv.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffCond);
            // 采样参数 必须1那边添加Time
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].Type = eSampType.Time;
            // The period in seconds is SamplePeriod divided by ScanRate in V/s, then converted to
            // 100 ns ticks. With SamplePeriod 0.001 and ScanRate 10 mV/s this gives 0.1 s. A zero
            // ScanRate divides to infinity or NaN before the cast, and a negative rate is taken by
            // its magnitude, as for ScanValue.
            schStep.SampCondList[0].TimeValue = TimeSpan.FromTicks((long)(techLsv.SamplePeriod / (Math.Abs(techLsv.ScanRate) / 1000) * 10000000));
            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);

            return schData;
        }
    }
}
