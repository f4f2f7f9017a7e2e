/*
 * Translates cyclic voltammetry settings into a potentiostat-mode schedule. ConvertToSchData
 * appends steps in a fixed order: an optional delay step, an optional deposition hold, a
 * quiet-time hold at the initial potential, and one potential-scan step that ends the schedule.
 * Steps are named "1STEP", "2STEP" and so on, and the counter advances only when a step is
 * actually added. Each step's cutoff conditions decide where control goes next. The input object
 * is mostly only read, but its delay stability value may be rewritten in place.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    /// <summary>
    /// IRangeIndex is copied onto the deposition, quiet and scan steps but not onto the delay step;
    /// ScanRate also sets the scan step's sampling interval.
    /// </summary>
    [Serializable]
    public class TechCV
    {
        /// <summary>
        /// Only Enable, Duration and Stability are read; a negative Stability is made positive on
        /// this object during conversion.
        /// </summary>
        public InitialDelay InitialDelay { get; set; }
        public Deposition Deposition { get; set; }
        public TimeSpan QuietTime { get; set; }
        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }
        public double MidPotential { get; set; }
        public eRefOption MidOption { get; set; }
        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }
        public double ScanRate { get; set; }
        public int Segment { get; set; }
        public double SamplePeriod { get; set; }
        public double LimitCurrent { get; set; }
        public int IRangeIndex { get; set; }

        /// <summary>
        /// Builds a new SchData on each call. With delay and deposition both disabled, the quiet
        /// step is "1STEP" and the scan is "2STEP". With both enabled, they become "3STEP" and
        /// "4STEP".
        /// </summary>
        public static SchData ConvertToSchData(TechCV techCV)
        {
            SchData sData = new SchData();
            sData.Mode = eSchMode.Potentiostat;
            sData.SchStepList = new List<SchStep>();
            SchStep step;
            CutOffConds cutOffCondition;
            int stepNo = 1;

            if (techCV.InitialDelay.Enable)
            {
                step = new SchStep(string.Format("{0}STEP", stepNo));
                step.Control.Type = eCtrlType.CNDR;

                #region CutOff Conditions
                cutOffCondition = new CutOffConds(false);
                cutOffCondition.And2 = false;
                cutOffCondition.TurnStep = "Next Step";
                cutOffCondition.CutOff1.Type = eCutoffType.StepTime;
                cutOffCondition.CutOff1.Condition = eCondition.MoreThan;
                cutOffCondition.CutOff1.TimeValue = techCV.InitialDelay.Duration;
                step.CutOffCondsList.Add(cutOffCondition);

                // Normalizes the sign so the dV/dt threshold is stored as a magnitude; this writes
                // back to the caller's InitialDelay.
                if (techCV.InitialDelay.Stability < 0)
                {
                    techCV.InitialDelay.Stability *= -1;
                }
                // A zero stability adds no second cutoff, so the delay ends on duration alone.
                // Otherwise a second entry also leads to the next step once dV/dt falls below the
                // threshold over a 1 s window.
                if (techCV.InitialDelay.Stability > 0)
                {
                    cutOffCondition = new CutOffConds(false);
                    cutOffCondition.And2 = false;
                    cutOffCondition.TurnStep = "Next Step";
                    cutOffCondition.CutOff1.Type = eCutoffType.dVdt;
                    cutOffCondition.CutOff1.Condition = eCondition.LessThan;
                    cutOffCondition.CutOff1.Value = techCV.InitialDelay.Stability;
                    cutOffCondition.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
                    step.CutOffCondsList.Add(cutOffCondition);
                }
                #endregion

                sData.SchStepList.Add(step);
                stepNo++;
            }

            if (techCV.Deposition.Enable)
            {
                step = new SchStep(string.Format("{0}STEP", stepNo));
                step.Control.Type = eCtrlType.CNDV;
                step.Control.Value = techCV.Deposition.Potential;
                step.Control.Option = techCV.Deposition.Option;
                step.Control.IRange = techCV.IRangeIndex;

                #region CutOff Conditions
                cutOffCondition = new CutOffConds(false);
                cutOffCondition.And2 = false;
                cutOffCondition.TurnStep = "Next Step";
                cutOffCondition.CutOff1.Type = eCutoffType.StepTime;
                cutOffCondition.CutOff1.Condition = eCondition.MoreThan;
                cutOffCondition.CutOff1.TimeValue = techCV.Deposition.Duration;
                step.CutOffCondsList.Add(cutOffCondition);
                #endregion

                sData.SchStepList.Add(step);
                stepNo++;
            }

            #region Step
            // The quiet hold uses InitPotential and InitOption, the same values that the scan step
            // starts from.
            step = new SchStep(string.Format("{0}STEP", stepNo));
            step.Control.Type = eCtrlType.CNDV;
            step.Control.Value = techCV.InitPotential;
            step.Control.Option = techCV.InitOption;
            step.Control.IRange = techCV.IRangeIndex;

            #region Cut Off Conditions
            cutOffCondition = new CutOffConds(false);
            cutOffCondition.And2 = false;
            cutOffCondition.TurnStep = "Next Step";
            cutOffCondition.CutOff1.Type = eCutoffType.StepTime;
            cutOffCondition.CutOff1.Condition = eCondition.MoreThan;
            cutOffCondition.CutOff1.TimeValue = techCV.QuietTime;
            step.CutOffCondsList.Add(cutOffCondition);
            #endregion

            sData.SchStepList.Add(step);
            stepNo++;
            #endregion

            #region Step
            step = new SchStep(string.Format("{0}STEP", stepNo));
            // One scan step carries all three vertex potentials with their options, the scan rate
            // and the segment count.
            step.Control.Type = eCtrlType.VSCAN;
            step.Control.Value = techCV.InitPotential;
            step.Control.Option = techCV.InitOption;
            step.Control.Value2 = techCV.MidPotential;
            step.Control.Option2 = techCV.MidOption;
            step.Control.Value3 = techCV.FinalPotential;
            step.Control.Option3 = (byte)techCV.FinalOption;
            step.Control.ScanValue = techCV.ScanRate;
            step.Control.Segment = techCV.Segment;
            step.Control.IRange = techCV.IRangeIndex;

            #region CutOff Conditins
            // Both cutoffs jump to End: completion of the scan (StepEnd), or current above
            // LimitCurrent.
            cutOffCondition = new CutOffConds(false);
            cutOffCondition.TurnStep = "End";
            cutOffCondition.CutOff1.Type = eCutoffType.StepEnd;
            cutOffCondition.And2 = false;
            step.CutOffCondsList.Add(cutOffCondition);
            cutOffCondition = new CutOffConds(false);
            cutOffCondition.And2 = false;
            cutOffCondition.TurnStep = "End";
            cutOffCondition.CutOff1.Type = eCutoffType.Current;
            cutOffCondition.CutOff1.Condition = eCondition.MoreThan;
            cutOffCondition.CutOff1.Value = techCV.LimitCurrent;
            step.CutOffCondsList.Add(cutOffCondition);
            #endregion

            #region Sampling Condition
            step.SampCondList[0].Enable = true;
            step.SampCondList[0].Condition = eCondition.MoreThan;
            step.SampCondList[0].Type = eSampType.Time;
            // The quotient is taken as seconds and multiplied by 1e7 TimeSpan ticks per second,
            // then truncated by the long cast. For example, SamplePeriod 0.001 and ScanRate 100
            // give 0.001 / 0.1 = 0.01 s = 100000 ticks. ScanRate must be non-zero for the quotient
            // to be finite.
            step.SampCondList[0].TimeValue = new TimeSpan((long)((techCV.SamplePeriod / (techCV.ScanRate / 1000)) * 1e7));
            #endregion

            // Only the first sampling slot is used; this indexing relies on SchStep providing at
            // least five entries.
            step.SampCondList[1].Enable = false;
            step.SampCondList[2].Enable = false;
            step.SampCondList[3].Enable = false;
            step.SampCondList[4].Enable = false;

            sData.SchStepList.Add(step);
            #endregion

            return sData;
        }
    }
}
