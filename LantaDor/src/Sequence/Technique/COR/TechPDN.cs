/*
 * Converts scan settings into a potentiostat-mode Schedule.SchData with one or two steps. An
 * optional rest step from InitialDelay comes first, then a single CSTEPV stepped scan from
 * InitPotential to FinalPotential. The rest step ends after Duration or, when Stability is
 * nonzero, once dV/dt falls below it. The scan ends the program when it finishes. The conversion
 * is identical to TechPOL's apart from the type names.
 */
using System;
using System.Collections.Generic;

namespace LantaDor.Sequence.Technique.COR
{
    /// <summary>
    /// Settings for a single stepped potential scan, built the same way as TechPOL.
    /// </summary>
    [Serializable]
    public class TechPDN
    {
        // 登录用
        public Technique.BAT.InitialDelay InitialDelay { get; set; }        // Initial Delay

        // 设定用 Parameters
        public double InitPotential { get; set; }       // Initial Potential /V
        /// <summary>
        /// Reference option for InitPotential; it becomes the scan's Control.Option.
        /// </summary>
        public eRefOption InitOption { get; set; }            // 参照极
        public double FinalPotential { get; set; }       // Final Potential /V
        /// <summary>
        /// Reference option for FinalPotential, written both as Option2 and, cast to byte, as
        /// Option3.
        /// </summary>
        public eRefOption FinalOption { get; set; }            // 参照极
        /// <summary>
        /// Only its magnitude reaches ScanValue, so -5 and 5 send the same ScanValue of 5.
        /// </summary>
        public double ScanRate { get; set; }        // Scan Rate /(mV/s)
        /// <summary>
        /// Seconds value copied into Control.Value4; no sampling condition uses it.
        /// </summary>
        public double SamplePeriod { get; set; }    // Sample Period /s
        public int IRangeIndex { get; set; }

        /// <summary>
        /// Returns 1STEP as the scan when the delay is off, or 1STEP as the delay and 2STEP as the
        /// scan when it is on.
        /// </summary>
        public static Schedule.SchData ConvertToSchData(TechPDN techPDN)
        {
            Schedule.SchData schData = new Schedule.SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<Schedule.SchStep>();
            Schedule.SchStep schStep;
            Schedule.CutOffConds cutOffCond;
            int stepIndex = 1;
            if (techPDN.InitialDelay.Enable)
            {
                // 初回外挿
                schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
                // The delay step carries no potential, option or current range; it only waits on
                // its cutoffs.
                schStep.Control.Type = eCtrlType.CNDR;
                cutOffCond = new Schedule.CutOffConds(false);
                cutOffCond.And2 = false;
                cutOffCond.TurnStep = "Next Step";
                cutOffCond.CutOff1.Type = eCutoffType.StepTime;
                cutOffCond.CutOff1.Condition = eCondition.MoreThan;
                cutOffCond.CutOff1.TimeValue = techPDN.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffCond);
                // A negative Stability is made positive on the caller's object.
                if (techPDN.InitialDelay.Stability < 0)
                {
                    techPDN.InitialDelay.Stability *= -1;
                }
                // A zero Stability leaves Duration as the only way out of the delay step; for
                // example, -3 becomes 3 and adds a dV/dt below 3 check over one second.
                if (techPDN.InitialDelay.Stability > 0)
                {
                    cutOffCond = new Schedule.CutOffConds(false);
                    cutOffCond.And2 = false;
                    cutOffCond.TurnStep = "Next Step";
                    cutOffCond.CutOff1.Type = eCutoffType.dVdt;
                    cutOffCond.CutOff1.Condition = eCondition.LessThan;
                    cutOffCond.CutOff1.Value = techPDN.InitialDelay.Stability;
                    cutOffCond.CutOff1.DeltaT = TimeSpan.FromSeconds(1);
                    schStep.CutOffCondsList.Add(cutOffCond);
                }
                schData.SchStepList.Add(schStep);
                stepIndex++;
            }

            // Scan
            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.CSTEPV;
            // Value is the start, and both Value2 and Value3 are FinalPotential with Segment 1, so
            // the stepped scan has one leg.
            schStep.Control.Value = techPDN.InitPotential;
            schStep.Control.Value2 = techPDN.FinalPotential;
            schStep.Control.Value3 = techPDN.FinalPotential;
            // The sample period is passed through Value4 and all sampling conditions are off. The
            // step ends only when the scan finishes, since no current limit is set.
            schStep.Control.Value4 = techPDN.SamplePeriod;
            schStep.Control.Option = techPDN.InitOption;
            schStep.Control.Option2 = techPDN.FinalOption;
            schStep.Control.Option3 = (byte)techPDN.FinalOption;
            schStep.Control.ScanValue = Math.Abs(techPDN.ScanRate);
            schStep.Control.Segment = 1;
            schStep.Control.IRange = techPDN.IRangeIndex;
            // CutOffConds(true) is used for the StepEnd condition, as in the other scan steps, and
            // it sends the program to End.
            cutOffCond = new Schedule.CutOffConds(true);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.StepEnd;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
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
