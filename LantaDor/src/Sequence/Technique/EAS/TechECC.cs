/*
 * Builds the same kind of potentiostat schedule as TechECA from an identical set of properties,
 * but the list holds four to six steps rather than three to six. ConvertToSchData reads the
 * properties in phase order. It appends a SchStep for the optional wait and deposition, then
 * quiet, initial, mid and final, naming each from a counter that advances after every added step.
 * The potential steps share LimitCurrent and IRangeIndex, and each enables only its first sampling
 * entry. The input's InitialDelay.Stability may be rewritten to its absolute value.
 */
using System;
using System.Collections.Generic;

using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

namespace LantaDor.Sequence.Technique.EAS
{
    /// <summary>
    /// Same step layout as TechECA, except that the final step is always built.
    /// </summary>
    [Serializable]
    public class TechECC
    {
        #region < Propertys >
        /// <summary>
        /// Enable controls the wait step, Duration is its time exit, and a positive Stability adds
        /// a dV/dt exit.
        /// </summary>
        public InitialDelay InitialDelay { get; set; }
        public Deposition Deposition { get; set; }
        public TimeSpan QuietTime { get; set; }

        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }
        public TimeSpan InitDuration { get; set; }
        public TimeSpan InitSamplePeriod { get; set; }

        public double MidPotential { get; set; }
        public eRefOption MidOption { get; set; }
        public TimeSpan MidDuration { get; set; }
        public TimeSpan MidSamplePeriod { get; set; }

        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }
        /// <summary>
        /// A zero FinalDuration does not drop the final step; the step is still added, with a zero
        /// time exit.
        /// </summary>
        public TimeSpan FinalDuration { get; set; }
        public TimeSpan FinalSamplePeriod { get; set; }

        /// <summary>
        /// Compared with MoreThan in the initial, mid and final steps; crossing it advances the run
        /// from the first two and ends it from the last.
        /// </summary>
        public double LimitCurrent { get; set; }

        /// <summary>
        /// Set on every step except the wait step, which sets no IRange.
        /// </summary>
        public int IRangeIndex { get; set; }
        #endregion

        #region

        /// <summary>
        /// Order: optional wait, optional deposition, quiet, initial, mid, final. Steps are
        /// numbered from 1 without gaps. The input's Stability is changed to its absolute value.
        /// </summary>
        public static SchData ConvertToSchData(TechECC techECC)
        {
            // Mode applies to the whole schedule; the list starts empty and steps are appended in
            // run order.
            SchData schData = new SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<SchStep>();

            SchStep schStep;
            CutOffConds cutOffConds;

            //Initial Delay
            int stepCount = 1;

            if (techECC.InitialDelay.Enable)
            {
                // When enabled, the wait is 1STEP and every later name shifts up by one.
                schStep = new SchStep(string.Format("{0}STEP", stepCount));
                // The CNDR control carries no potential, option or IRange.
                schStep.Control.Type = eCtrlType.CNDR;

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techECC.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                // Negative stability is flipped in place on the caller's object.
                if (techECC.InitialDelay.Stability < 0.0)
                    techECC.InitialDelay.Stability *= -1.0;

                // Stability of 0 means there is no dV/dt exit, only the time limit.
                if (techECC.InitialDelay.Stability > 0.0)
                {
                    cutOffConds = new CutOffConds(false);
                    cutOffConds.And2 = false;
                    cutOffConds.TurnStep = "Next Step";
                    cutOffConds.CutOff1.Type = eCutoffType.dVdt;
                    cutOffConds.CutOff1.Condition = eCondition.LessThan;
                    cutOffConds.CutOff1.Value = techECC.InitialDelay.Stability;
                    cutOffConds.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
                    schStep.CutOffCondsList.Add(cutOffConds);
                }
                schData.SchStepList.Add(schStep);
                stepCount += 1;
            }


            //Deposition
            if (techECC.Deposition.Enable)
            {
                // Uses the deposition's own potential and option with the shared IRangeIndex. Only
                // a time exit is added, with no current limit.
                schStep = new SchStep(string.Format("{0}STEP", stepCount));
                schStep.Control.Type = eCtrlType.CNDV;
                schStep.Control.Value = techECC.Deposition.Potential;
                schStep.Control.Option = techECC.Deposition.Option;
                schStep.Control.IRange = techECC.IRangeIndex;

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techECC.Deposition.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                schData.SchStepList.Add(schStep);
                stepCount += 1;
            }

            //Quiet   
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // The quiet step holds InitPotential through CNDV for QuietTime. No current exit or
            // sampling changes are made here.
            schStep.Control.Type = eCtrlType.CNDV;
            schStep.Control.Value = techECC.InitPotential;
            schStep.Control.Option = techECC.InitOption;
            schStep.Control.IRange = techECC.IRangeIndex;


            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECC.QuietTime;
            schStep.CutOffCondsList.Add(cutOffConds);

            schData.SchStepList.Add(schStep);
            stepCount += 1;

            //Initial
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Same potential and option as the quiet step, now as a Voltage control bounded by
            // InitDuration and LimitCurrent.
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techECC.InitPotential;
            schStep.Control.Option = techECC.InitOption;
            schStep.Control.IRange = techECC.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECC.InitDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            // An early exit when current goes above LimitCurrent.
            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECC.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECC.InitSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);
            // Example: with the wait off and deposition on, deposition is 1STEP, quiet 2STEP,
            // initial 3STEP, mid 4STEP and final 5STEP.
            stepCount += 1;

            //mid
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Same layout as the initial step with the Mid values; its current exit moves on to
            // the final step.
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techECC.MidPotential;
            schStep.Control.Option = techECC.MidOption;
            schStep.Control.IRange = techECC.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECC.MidDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECC.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECC.MidSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);
            stepCount += 1;

            //Final
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techECC.FinalPotential;
            schStep.Control.Option = techECC.FinalOption;
            schStep.Control.IRange = techECC.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECC.FinalDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            // The current limit in the last step ends the run.
            cutOffConds.TurnStep = "End";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECC.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECC.FinalSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            // No counter increment follows because the final step is the last one added.
            schData.SchStepList.Add(schStep);

            return schData;
        }
        #endregion
    }
}
