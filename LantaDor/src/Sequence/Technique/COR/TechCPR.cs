/*
 * Builds a potentiostat schedule for the CPR technique as a list of numbered steps kept in the
 * order they are added. ConvertToSchData adds a CNDR step only when InitialDelay is enabled. It
 * then adds a CSTEPV step set from InitPotential and MidPotential at the forward rate, followed by
 * a CSTEPV step set from MidPotential and FinalPotential at the reverse rate. Each CSTEPV step
 * ends on its own completion or on current above LimitCurrent: the first moves to the next step
 * and the second ends the schedule. Step names count up from 1STEP, so the two CSTEPV steps are
 * 1STEP and 2STEP without the delay and 2STEP and 3STEP with it.
 */
using System;
using System.Collections.Generic;

namespace LantaDor.Sequence.Technique.COR
{
    /// <summary>
    /// Settings are plain get/set properties, and ConvertToSchData reads them without checking any
    /// ranges.
    /// </summary>
    [Serializable]
    public class TechCPR
    {
        // 登录用
        public Technique.BAT.InitialDelay InitialDelay { get; set; }        // Initial Delay

        // 设定用 Parameters
        public double InitPotential { get; set; }       // Initial Potential /V
        public eRefOption InitOption { get; set; }            // 参照极
        public double MidPotential { get; set; }       // Midpoint Potential /V
        public eRefOption MidOption { get; set; }            // 参照极
        public double FinalPotential { get; set; }       // Final Potential /V
        public eRefOption FinalOption { get; set; }            // 参照极
        public double ForwardScanRate { get; set; }  // Forward Scan Rate /(mV/s)
        public double ReverseScanRate { get; set; }  // Reverse Scan Rate /(mV/s)
        public double SamplePeriod { get; set; }    // Sample Period /s
        public double LimitCurrent { get; set; }    // Limit Current/mA
        /// <summary>
        /// Copied unchanged into IRange of both CSTEPV steps; the delay step does not set IRange.
        /// </summary>
        public int IRangeIndex { get; set; }

        /// <summary>
        /// Returns a new SchData on each call. InitialDelay must not be null, because its Enable
        /// flag is read first. The input is changed in place: a negative InitialDelay.Stability is
        /// positive after the call.
        /// </summary>
        public static Schedule.SchData ConvertToSchData(TechCPR techCPR)
        {
            Schedule.SchData schData = new Schedule.SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<Schedule.SchStep>();
            Schedule.SchStep schStep;
            Schedule.CutOffConds cutOffCond;
            // Counter used in step names. It is incremented after each added step, so names stay
            // consecutive whichever optional steps are present.
            int stepIndex = 1;
            if (techCPR.InitialDelay.Enable)
            {
                // 初回外挿
                schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
                schStep.Control.Type = eCtrlType.CNDR;
                cutOffCond = new Schedule.CutOffConds(false);
                cutOffCond.And2 = false;
                cutOffCond.TurnStep = "Next Step";
                cutOffCond.CutOff1.Type = eCutoffType.StepTime;
                cutOffCond.CutOff1.Condition = eCondition.MoreThan;
                cutOffCond.CutOff1.TimeValue = techCPR.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffCond);
                // The sign is flipped on the caller's InitialDelay object, so -0.5 becomes 0.5 and
                // stays 0.5 for anyone reading it later.
                if (techCPR.InitialDelay.Stability < 0)
                {
                    techCPR.InitialDelay.Stability *= -1;
                }
                // A zero stability adds no dVdt cut-off, which leaves step time as the delay
                // step's only exit. A positive value adds a second exit when dV/dt is less than
                // it, with DeltaT of 1 s.
                if (techCPR.InitialDelay.Stability > 0)
                {
                    cutOffCond = new Schedule.CutOffConds(false);
                    cutOffCond.And2 = false;
                    cutOffCond.TurnStep = "Next Step";
                    cutOffCond.CutOff1.Type = eCutoffType.dVdt;
                    cutOffCond.CutOff1.Condition = eCondition.LessThan;
                    cutOffCond.CutOff1.Value = techCPR.InitialDelay.Stability;
                    cutOffCond.CutOff1.DeltaT = TimeSpan.FromSeconds(1);
                    schStep.CutOffCondsList.Add(cutOffCond);
                }
                schData.SchStepList.Add(schStep);
                stepIndex++;
            }

            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.CSTEPV;
            schStep.Control.Value = techCPR.InitPotential;
            schStep.Control.Value2 = techCPR.MidPotential;
            // Value3 repeats the end potential and Value4 carries SamplePeriod; Option3 holds the
            // same reference option as Option2, cast to byte.
            schStep.Control.Value3 = techCPR.MidPotential;
            schStep.Control.Value4 = techCPR.SamplePeriod;
            schStep.Control.Option = techCPR.InitOption;
            schStep.Control.Option2 = techCPR.MidOption;
            schStep.Control.Option3 = (byte)techCPR.MidOption;
            // The sign of ForwardScanRate is dropped, so -10 and 10 both give a ScanValue of 10.
            schStep.Control.ScanValue = Math.Abs(techCPR.ForwardScanRate);
            schStep.Control.Segment = 1;
            schStep.Control.IRange = techCPR.IRangeIndex;
            cutOffCond = new Schedule.CutOffConds(true);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "Next Step";
            cutOffCond.CutOff1.Type = eCutoffType.StepEnd;
            schStep.CutOffCondsList.Add(cutOffCond);
            // Second exit of this step: current more than LimitCurrent also goes to the next step.
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.TurnStep = "Next Step";
            cutOffCond.CutOff1.Type = eCutoffType.Current;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.Value = techCPR.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffCond);
            // 采样参数
            schStep.SampCondList[0].Enable = false;
            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);
            stepIndex++;

            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.CSTEPV;
            schStep.Control.Value = techCPR.MidPotential;
            schStep.Control.Value2 = techCPR.FinalPotential;
            schStep.Control.Value3 = techCPR.FinalPotential;
            schStep.Control.Value4 = techCPR.SamplePeriod;
            schStep.Control.Option = techCPR.MidOption;
            schStep.Control.Option2 = techCPR.FinalOption;
            schStep.Control.Option3 = (byte)techCPR.FinalOption;
            // The second step uses the reverse rate, also taken by magnitude.
            schStep.Control.ScanValue = Math.Abs(techCPR.ReverseScanRate);
            schStep.Control.Segment = 1;
            schStep.Control.IRange = techCPR.IRangeIndex;
            cutOffCond = new Schedule.CutOffConds(true);
            cutOffCond.And2 = false;
            // Both exits of this step go to End, so the schedule stops after the second CSTEPV
            // step, whether it completes or hits the current limit.
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.StepEnd;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            schStep.CutOffCondsList.Add(cutOffCond);
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.Current;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.Value = techCPR.LimitCurrent;
            cutOffCond.And2 = false;
            schStep.CutOffCondsList.Add(cutOffCond);
            // 采样参数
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
