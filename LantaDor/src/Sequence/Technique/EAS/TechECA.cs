/*
 * Describes a potentiostat run of up to six phases and turns it into a SchData schedule. A caller
 * fills the properties and passes the object to the static ConvertToSchData. That method walks the
 * phases in a fixed order and appends one SchStep per phase, naming each from a running counter.
 * The initial, mid and final potential steps each get a time exit, a current exit against the
 * shared LimitCurrent and one time-based sampling entry. The wait and deposition steps depend on
 * their Enable flags and the final step on a positive FinalDuration, so the result holds three to
 * six steps.
 */
using System;
using System.Collections.Generic;

using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;


namespace LantaDor.Sequence.Technique.EAS
{
    /// <summary>
    /// Settings for a three-level constant-potential run. ConvertToSchData turns them into a
    /// numbered step list.
    /// </summary>
    [Serializable]
    public class TechECA
    {
        #region < Propertys >
        /// <summary>
        /// Read only by ConvertToSchData: Enable decides whether a wait step is added, Duration
        /// becomes its time exit, and a positive Stability adds a dV/dt exit.
        /// </summary>
        public InitialDelay InitialDelay { get; set; }
        /// <summary>
        /// Enable, Potential, Option and Duration are read; the deposition step uses its own
        /// potential and option but the shared IRangeIndex.
        /// </summary>
        public Deposition Deposition { get; set; }
        public TimeSpan QuietTime { get; set; }

        /// <summary>
        /// InitPotential and InitOption feed both the quiet step and the initial step, while
        /// InitDuration and InitSamplePeriod apply only to the initial step.
        /// </summary>
        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }
        public TimeSpan InitDuration { get; set; }
        public TimeSpan InitSamplePeriod { get; set; }

        public double MidPotential { get; set; }
        public eRefOption MidOption { get; set; }
        public TimeSpan MidDuration { get; set; }
        public TimeSpan MidSamplePeriod { get; set; }
        
        /// <summary>
        /// A FinalDuration of zero or less leaves out the final step, so FinalPotential,
        /// FinalOption and FinalSamplePeriod are then unused.
        /// </summary>
        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }
        public TimeSpan FinalDuration { get; set; }
        public TimeSpan FinalSamplePeriod { get; set; }

        /// <summary>
        /// One threshold for the initial, mid and final steps, each compared with MoreThan;
        /// crossing it moves on from the first two and ends the run from the last.
        /// </summary>
        public double LimitCurrent { get; set; }

        /// <summary>
        /// Copied into Control.IRange of the deposition, quiet, initial, mid and final steps; the
        /// wait step does not set it.
        /// </summary>
        public int IRangeIndex { get; set; }
        #endregion

        #region

        /// <summary>
        /// Builds steps in a fixed order: optional wait, optional deposition, quiet, initial, mid,
        /// and an optional final. Steps are named "1STEP", "2STEP" and so on, with no gaps. For
        /// example, with the delay off and deposition on, deposition is 1STEP and quiet is 2STEP.
        /// InitialDelay and Deposition must be non-null. This method also changes the input's
        /// Stability sign.
        /// </summary>
        public static SchData ConvertToSchData(TechECA techECA)
        {
            // Mode is set once for the whole schedule, and the list starts empty so each phase
            // appends in run order.
            SchData schData = new SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<SchStep>();

            // Both locals are reused, but each block assigns a fresh instance before filling it,
            // so a step or condition already added is not changed by later blocks.
            SchStep schStep;
            CutOffConds cutOffConds;

            //Initial Delay
            int stepCount = 1;
            // The rest step ends by time, or sooner if the early-exit condition added below is
            // met.
            if (techECA.InitialDelay.Enable)
            {
                // The counter is still 1 here, so when enabled the wait step is always 1STEP. Its
                // CNDR control sets no Value, Option or IRange, unlike every later step.
                schStep = new SchStep(string.Format("{0}STEP", stepCount));
                schStep.Control.Type = eCtrlType.CNDR;

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techECA.InitialDelay.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                // Stability is stored back as its absolute value, so the caller's object is
                // changed. For example, -0.002 becomes 0.002.
                if (techECA.InitialDelay.Stability < 0.0)
                    techECA.InitialDelay.Stability *= -1.0;

                // A value of zero adds no dV/dt exit, so the wait runs for the full duration.
                if (techECA.InitialDelay.Stability > 0.0)
                {
                    cutOffConds = new CutOffConds(false);
                    cutOffConds.And2 = false;
                    cutOffConds.TurnStep = "Next Step";
                    cutOffConds.CutOff1.Type = eCutoffType.dVdt;
                    cutOffConds.CutOff1.Condition = eCondition.LessThan;
                    cutOffConds.CutOff1.Value = techECA.InitialDelay.Stability;
                    // The slope is evaluated over a 1-second window.
                    cutOffConds.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
                    schStep.CutOffCondsList.Add(cutOffConds);
                }

                schData.SchStepList.Add(schStep);
                stepCount += 1;
            }

            //Deposition
            if (techECA.Deposition.Enable)
            {
                // Named with the count the wait step left: 1STEP without the wait, 2STEP with it.
                // Only a time exit is added, with no current limit or sampling settings made here.
                schStep = new SchStep(string.Format("{0}STEP", stepCount));
                schStep.Control.Type = eCtrlType.CNDV;
                schStep.Control.Value = techECA.Deposition.Potential;
                schStep.Control.Option = techECA.Deposition.Option;
                schStep.Control.IRange = techECA.IRangeIndex;

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techECA.Deposition.Duration;
                schStep.CutOffCondsList.Add(cutOffConds);

                schData.SchStepList.Add(schStep);
                stepCount += 1;
            }


            //Quiet   
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Holds InitPotential through the CNDV control for QuietTime. No current exit or
            // sampling settings are made here, so those stay as SchStep built them.
            schStep.Control.Type = eCtrlType.CNDV;
            schStep.Control.Value = techECA.InitPotential;
            schStep.Control.Option = techECA.InitOption;
            schStep.Control.IRange = techECA.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECA.QuietTime;
            schStep.CutOffCondsList.Add(cutOffConds);

            schData.SchStepList.Add(schStep);
            stepCount += 1;

            //Initial
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Applies the same potential and option as the quiet step, now as a Voltage control
            // that is bounded by InitDuration and LimitCurrent.
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techECA.InitPotential;
            schStep.Control.Option = techECA.InitOption;
            schStep.Control.IRange = techECA.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECA.InitDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            // A second exit: leave the step early if current exceeds LimitCurrent.
            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECA.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECA.InitSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);
            // Advancing after each added step keeps the names gapless. For example, with wait and
            // deposition both on, quiet is 3STEP, initial 4STEP and mid 5STEP.
            stepCount += 1;

            //mid
            schStep = new SchStep(string.Format("{0}STEP", stepCount));
            // Same layout as the initial step with the Mid values; its current exit also moves on
            // to the next step.
            schStep.Control.Type = eCtrlType.Voltage;
            schStep.Control.Value = techECA.MidPotential;
            schStep.Control.Option = techECA.MidOption;
            schStep.Control.IRange = techECA.IRangeIndex;

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.StepTime;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.TimeValue = techECA.MidDuration;
            schStep.CutOffCondsList.Add(cutOffConds);

            cutOffConds = new CutOffConds(false);
            cutOffConds.And2 = false;
            cutOffConds.TurnStep = "Next Step";
            cutOffConds.CutOff1.Type = eCutoffType.Current;
            cutOffConds.CutOff1.Condition = eCondition.MoreThan;
            cutOffConds.CutOff1.Value = techECA.LimitCurrent;
            schStep.CutOffCondsList.Add(cutOffConds);

            //step sampling
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECA.MidSamplePeriod;

            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;

            schData.SchStepList.Add(schStep);
            stepCount += 1;

            //Final
            if (techECA.FinalDuration.TotalMilliseconds > 0)
            {
                schStep = new SchStep(string.Format("{0}STEP", stepCount));
                schStep.Control.Type = eCtrlType.Voltage;
                schStep.Control.Value = techECA.FinalPotential;
                schStep.Control.Option = techECA.FinalOption;
                schStep.Control.IRange = techECA.IRangeIndex;

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                cutOffConds.TurnStep = "Next Step";
                cutOffConds.CutOff1.Type = eCutoffType.StepTime;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.TimeValue = techECA.FinalDuration;
                schStep.CutOffCondsList.Add(cutOffConds);

                cutOffConds = new CutOffConds(false);
                cutOffConds.And2 = false;
                // Crossing the current limit in the final step stops the run instead of moving on.
                cutOffConds.TurnStep = "End";
                cutOffConds.CutOff1.Type = eCutoffType.Current;
                cutOffConds.CutOff1.Condition = eCondition.MoreThan;
                cutOffConds.CutOff1.Value = techECA.LimitCurrent;
                schStep.CutOffCondsList.Add(cutOffConds);

                //step sampling
                schStep.SampCondList[0].Enable = true;
                schStep.SampCondList[0].Condition = eCondition.MoreThan;
                schStep.SampCondList[0].TimeValue = techECA.FinalSamplePeriod;

                schStep.SampCondList[1].Enable = false;
                schStep.SampCondList[2].Enable = false;
                schStep.SampCondList[3].Enable = false;
                schStep.SampCondList[4].Enable = false;

                // The counter is not advanced because nothing is appended after the final step.
                schData.SchStepList.Add(schStep);
            }

            return schData;
        }
        #endregion
    }
}
