/*
 * Turns galvanostatic settings into a potentiostat-mode Schedule.SchData step list with two or
 * three steps. An optional rest step comes first when InitialDelay.Enable is set. It ends after
 * Duration or, if Stability is nonzero, once dV/dt falls below it. Two constant-current steps
 * follow, applying InitCurrent and then FinalCurrent. Each ends after its own duration or when
 * potential rises above LimitPotential, and each samples by time at its own period. InitialDelay
 * must be non-null, since its Enable is read before anything else.
 */
using System;
using System.Collections.Generic;

namespace LantaDor.Sequence.Technique.COR
{
    /// <summary>
    /// Settings for two fixed-current stages, initial then final, each bounded by its own duration
    /// and by LimitPotential.
    /// </summary>
    [Serializable]
    public class TechGAL
    {
        // 登录用
        public Technique.BAT.InitialDelay InitialDelay { get; set; }        // Initial Delay

        /// <summary>
        /// Sent unchanged, sign included, as Control.Value of the first current step.
        /// </summary>
        public double InitCurrent { get; set; }       // Initial Current /mA
        public TimeSpan InitDuration { get; set; }  // Initial Duration
        /// <summary>
        /// Interval for the time-based sampling slot of the first current step; the final step uses
        /// FinalSamplePeriod instead.
        /// </summary>
        public TimeSpan InitSamplePeriod { get; set; }  // Initial SamplePeriod
        public double FinalCurrent { get; set; }       // Final Current /mA
        public TimeSpan FinalDuration { get; set; }  // Final Duration
        public TimeSpan FinalSamplePeriod { get; set; }  // Final SamplePeriod
        /// <summary>
        /// One limit shared by both current steps; only a rise above it is tested, so a potential
        /// falling past it never ends a step.
        /// </summary>
        public double LimitPotential { get; set; }    // Limit Potential /V
        /// <summary>
        /// Applied to both current steps; the delay step gets no current range.
        /// </summary>
        public int IRangeIndex { get; set; }

        /// <summary>
        /// Steps are named from stepIndex in the order added. With the delay off, the two currents
        /// are 1STEP and 2STEP; with it on, the delay is 1STEP and the currents are 2STEP and
        /// 3STEP.
        /// </summary>
        public static Schedule.SchData ConvertToSchData(TechGAL techGAL)
        {
            Schedule.SchData schData = new Schedule.SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<Schedule.SchStep>();
            Schedule.SchStep schStep;
            Schedule.CutOffConds cutOffCond;
            int stepIndex = 1;
            if (techGAL.InitialDelay.Enable)
            {
                // 初回外挿
                schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
                // The delay step sets no Value or IRange; its cutoffs are separate entries in
                // CutOffCondsList, each with And2 false.
                schStep.Control.Type = eCtrlType.CNDR;
                cutOffCond = new Schedule.CutOffConds(false);
                cutOffCond.And2 = false;
                cutOffCond.TurnStep = "Next Step";
                cutOffCond.CutOff1.Type = eCutoffType.StepTime;
                cutOffCond.CutOff1.Condition = eCondition.MoreThan;
                cutOffCond.CutOff1.TimeValue = techGAL.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffCond);
                // A negative Stability is flipped on the caller's object as a side effect.
                if (techGAL.InitialDelay.Stability < 0)
                {
                    techGAL.InitialDelay.Stability *= -1;
                }
                // Zero Stability adds no dV/dt condition. For example, a Stability of -2 becomes 2
                // above, adding a dV/dt below 2 check over a one-second DeltaT.
                if (techGAL.InitialDelay.Stability > 0)
                {
                    cutOffCond = new Schedule.CutOffConds(false);
                    cutOffCond.And2 = false;
                    cutOffCond.TurnStep = "Next Step";
                    cutOffCond.CutOff1.Type = eCutoffType.dVdt;
                    cutOffCond.CutOff1.Condition = eCondition.LessThan;
                    cutOffCond.CutOff1.Value = techGAL.InitialDelay.Stability;
                    cutOffCond.CutOff1.DeltaT = TimeSpan.FromSeconds(1);
                    schStep.CutOffCondsList.Add(cutOffCond);
                }
                schData.SchStepList.Add(schStep);
                stepIndex++;
            }
            // 初始值
            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.Current;
            schStep.Control.Value = techGAL.InitCurrent;
            schStep.Control.IRange = techGAL.IRangeIndex;
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            // When the potential limit is hit in the first stage it still moves on to the final
            // stage rather than ending.
            cutOffCond.TurnStep = "Next Step";
            cutOffCond.CutOff1.Type = eCutoffType.StepTime;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.TimeValue = techGAL.InitDuration;
            schStep.CutOffCondsList.Add(cutOffCond);
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "Next Step";
            // For example, with LimitPotential 1.2 the first stage stops once the potential
            // exceeds 1.2 V, and control passes to the final current.
            cutOffCond.CutOff1.Type = eCutoffType.Voltage;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.Value = techGAL.LimitPotential;
            schStep.CutOffCondsList.Add(cutOffCond);
            // 采样参数 必须1那边添加Time
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techGAL.InitSamplePeriod;
            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);
            stepIndex++;
            // 结果值
            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.Current;
            // FinalCurrent replaces InitCurrent under the same current range, so the two stages
            // differ only in current, duration and sample period.
            schStep.Control.Value = techGAL.FinalCurrent;
            schStep.Control.IRange = techGAL.IRangeIndex;
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "Next Step";
            cutOffCond.CutOff1.Type = eCutoffType.StepTime;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.TimeValue = techGAL.FinalDuration;
            schStep.CutOffCondsList.Add(cutOffCond);
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            // In the last stage, going over LimitPotential ends the program. When the time runs
            // out instead, "Next Step" is used even though no step follows.
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.Voltage;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.Value = techGAL.LimitPotential;
            schStep.CutOffCondsList.Add(cutOffCond);
            // 采样参数 必须1那边添加Time
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techGAL.FinalSamplePeriod;
            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);

            return schData;
        }
    }
}
