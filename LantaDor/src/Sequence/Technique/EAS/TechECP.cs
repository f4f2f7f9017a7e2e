/*
 * Turns a TechECP parameter set into a SchData schedule. The schedule has an optional rest step
 * followed by three current-controlled steps: initial, mid and final. Each current step stops
 * either on its own duration or when voltage rises above the shared LimitPotential, and each
 * samples on its own time period. Step names come from a running counter, so they stay consecutive
 * (1STEP, 2STEP, ...) whether or not the delay step is present. The method is static and builds a
 * new schedule each call, but it does write back to the passed object when it normalises a
 * negative delay stability.
 */
using System;
using System.Collections.Generic;

using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

namespace LantaDor.Sequence.Technique.EAS
{
    /// <summary>
    /// Parameters for the three current phases; every phase shares LimitPotential and IRangeIndex.
    /// </summary>
    [Serializable]
    public class TechECP
    {
        #region < Propertys >
        public InitialDelay InitialDelay { get; set; }
        public double InitCurrent { get; set; }
        public TimeSpan InitDuration { get; set; }
        public TimeSpan InitSamplePeriod { get; set; }

        public double MidCurrent { get; set; }
        public TimeSpan MidDuration { get; set; }
        public TimeSpan MidSamplePeriod { get; set; }

        public double FinalCurrent { get; set; }
        public TimeSpan FinalDuration { get; set; }
        public TimeSpan FinalSamplePeriod { get; set; }

        /// <summary>
        /// Used as the voltage cutoff of all three current steps.
        /// </summary>
        public double LimitPotential { get; set; }

        /// <summary>
        /// Copied into Control.IRange of each current step; the delay step does not receive it.
        /// </summary>
        public int IRangeIndex { get; set; }
        #endregion

        #region

        /// <summary>
        /// InitialDelay must be non-null, because its Enable flag is read first. With the delay
        /// enabled the result has four steps named 1STEP to 4STEP; without it, three steps named
        /// 1STEP to 3STEP.
        /// </summary>
        public static SchData ConvertToSchData(TechECP techECP)
        {
            SchData schData = new SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<SchStep>();

            SchStep schStep;
            CutOffConds cutOffConds;

            //Initial Delay
            int stepCount = 1;
            // Delay step of type CNDR, left on step time once InitialDelay.Duration has passed.
            if (techECP.InitialDelay.Enable)
            {
                schStep = new SchStep(string.Format("{0}STEP", stepCount));
                schStep.Control.Type = eCtrlType.CNDR;

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techECP.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                // Only the magnitude is used: -0.002 becomes 0.002. Because it is assigned back,
                // the caller's InitialDelay keeps the positive value after this call.
                if (techECP.InitialDelay.Stability < 0.0)
                    techECP.InitialDelay.Stability *= -1.0;

                // A stability of exactly zero adds no dV/dt cutoff, so the delay then ends on time
                // alone.
                if (techECP.InitialDelay.Stability > 0.0)
                {
                    cutOffConds = new CutOffConds(false);
                    cutOffConds.And2 = false;
                    cutOffConds.TurnStep = "Next Step";
                    cutOffConds.CutOff1.Type = eCutoffType.dVdt;
                    cutOffConds.CutOff1.Condition = eCondition.LessThan;
                    cutOffConds.CutOff1.Value = techECP.InitialDelay.Stability;
                    // dV/dt is judged over a fixed one-second window and must fall below the
                    // stability value.
                    cutOffConds.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
                    schStep.CutOffCondsList.Add(cutOffConds);
                }

                schData.SchStepList.Add(schStep);
                // Advancing the counter here is what makes the initial step 2STEP when a delay
                // exists and 1STEP when it does not.
                stepCount += 1;
            }

            //Initial
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Initial phase: constant current InitCurrent, held until InitDuration passes.
            schStep.Control.Type = eCtrlType.Current;
            schStep.Control.Value = techECP.InitCurrent;
            schStep.Control.IRange = techECP.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECP.InitDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            // Second cutoff entry for the same step: voltage above LimitPotential also moves on to
            // the next step.
            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Voltage;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECP.LimitPotential;
            schStep.CutOffCondsList.Add(cutOffConds);


            //step sampling
            schStep.SampCondList[0].Enable = true;
            // Only the first sampling condition is used, recording on elapsed time at
            // InitSamplePeriod. Entries 1 to 4 are switched off, which requires SampCondList to
            // already hold at least five entries; indexing past its end would throw.
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECP.InitSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);
            stepCount += 1;

            //mid
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Mid phase, built the same way as the initial step but with MidCurrent, MidDuration
            // and MidSamplePeriod.
            schStep.Control.Type = eCtrlType.Current;
            schStep.Control.Value = techECP.MidCurrent;
            schStep.Control.IRange = techECP.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECP.MidDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Voltage;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECP.LimitPotential;
            schStep.CutOffCondsList.Add(cutOffConds);


            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECP.MidSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);
            stepCount += 1;

            //Final
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Final phase, built like the others with the Final values, except for where its
            // voltage cutoff leads.
            schStep.Control.Type = eCtrlType.Current;
            schStep.Control.Value = techECP.FinalCurrent;
            schStep.Control.IRange = techECP.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECP.FinalDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            // Unlike the earlier steps, exceeding LimitPotential here ends the whole schedule
            // instead of advancing.
            cutOffConds.TurnStep = "End";
            cutOffConds.CutOff1.Type = eCutoffType.Voltage;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECP.LimitPotential;
            schStep.CutOffCondsList.Add(cutOffConds);


            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECP.FinalSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);

            // The steps are in run order: delay (if enabled), initial, mid, final.
            return schData;
        }
        #endregion
    }
}
