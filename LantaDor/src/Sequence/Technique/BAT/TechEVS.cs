/*
 * Converts staircase voltage-sweep settings into a cycle-mode schedule. ConvertToSchData adds an
 * optional delay step and then builds the sweep from three builders. GenVoltageStep holds a fixed
 * starting potential. GenLastVStep advances by a signed increment until a target potential is
 * crossed. GenCycleLoopStep inserts CYCLE or LOOP control steps that refer back to earlier steps
 * by name. One or two segments are written out leg by leg, while larger counts write a down/up
 * pair and a LOOP step that jumps back to it. EvsLimit supplies the current-based cutoff shared by
 * every hold and increment step.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class TechEVS
    {
        public InitialDelay InitialDelay { get; set; }
        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }
        public double MidPotential { get; set; }
        public eRefOption MidOption { get; set; }
        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }
        public double StepPotential { get; set; }
        public EvsLimit Limit { get; set; }
        public TimeSpan SamplePeriod { get; set; }
        public int Segment { get; set; }
        public int IRangeIndex { get; set; }

        /// <summary>
        /// A Segment of zero or below adds no sweep steps, leaving at most the delay step. voltstep
        /// starts as StepPotential and is negated for each leg heading from MidPotential toward
        /// FinalPotential.
        /// </summary>
        public static SchData ConvertToSchData(TechEVS techevs)
        {
            SchData sData = new SchData();
            sData.Mode = eSchMode.Cycle;
            sData.SchStepList = new List<SchStep>();

            int stepno = 1;

            if (techevs.InitialDelay.Enable)
            {
                sData.SchStepList.Add(GenInitDelayStep(stepno++, techevs));
            }

            double voltstep = techevs.StepPotential;

            // One segment: hold InitPotential until the limit cutoff is met, then step toward
            // MidPotential and end there; FinalPotential is not used.
            if (techevs.Segment == 1)
            {
                #region S1
                // 2 steps are added.
                sData.SchStepList.Add(GenVoltageStep(stepno++, techevs.InitPotential, techevs.InitOption, techevs.IRangeIndex, eLoopType.Next, 0, techevs.Limit, "Next Step", techevs.SamplePeriod));
                sData.SchStepList.Add(GenLastVStep(stepno++, voltstep, techevs.IRangeIndex, techevs.MidPotential, techevs.MidOption, "End", techevs.Limit, techevs.SamplePeriod));
                #endregion
            }
            else if (techevs.Segment == 2)
            {
                #region S2
                // 4 steps are added.
                sData.SchStepList.Add(GenVoltageStep(stepno++, techevs.InitPotential, techevs.InitOption, techevs.IRangeIndex, eLoopType.Next, 0, techevs.Limit, "Next Step", techevs.SamplePeriod));
                sData.SchStepList.Add(GenLastVStep(stepno++, techevs.StepPotential, techevs.IRangeIndex, techevs.MidPotential, techevs.MidOption, "Next Step", techevs.Limit, techevs.SamplePeriod));
                // Negated so the return leg steps the other way. GenLastVStep also reads this sign
                // to choose a LessThan crossing test.
                voltstep *= -1;
                // The second leg begins with its own hold at MidPotential before stepping toward
                // FinalPotential.
                sData.SchStepList.Add(GenVoltageStep(stepno++, techevs.MidPotential, techevs.MidOption, techevs.IRangeIndex, eLoopType.Next, 0, techevs.Limit, "Next Step", techevs.SamplePeriod));
                sData.SchStepList.Add(GenLastVStep(stepno++, voltstep, techevs.IRangeIndex, techevs.FinalPotential, techevs.FinalOption, "End", techevs.Limit, techevs.SamplePeriod));
                #endregion
            }
            else if (techevs.Segment > 2)
            {
                // Odd counts above 2: hold, up to MidPotential, down to FinalPotential, a CYCLE
                // step, up to MidPotential again, then a LOOP step.
                if (techevs.Segment % 2 == 1)
                {
                    #region S3,5,7,... (odd number)
                    sData.SchStepList.Add(GenVoltageStep(stepno++, techevs.InitPotential, techevs.InitOption, techevs.IRangeIndex, eLoopType.Next, 0, techevs.Limit, "Next Step", techevs.SamplePeriod));
                    sData.SchStepList.Add(GenLastVStep(stepno++, techevs.StepPotential, techevs.IRangeIndex, techevs.MidPotential, techevs.MidOption, "Next Step", techevs.Limit, techevs.SamplePeriod));
                    voltstep *= -1;
                    // Kept in a variable because its Name becomes the LOOP step's jump target.
                    var step = GenLastVStep(stepno++, voltstep, techevs.IRangeIndex, techevs.FinalPotential, techevs.FinalOption, "Next Step", techevs.Limit, techevs.SamplePeriod);
                    sData.SchStepList.Add(step);
                    // CYCLE step with count 1 whose Loop and StepEnd cutoffs both go to the next
                    // step.
                    sData.SchStepList.Add(GenCycleLoopStep(stepno++, 1, "Next Step", "Next Step", false));
                    voltstep *= -1;
                    sData.SchStepList.Add(GenLastVStep(stepno++, techevs.StepPotential, techevs.IRangeIndex, techevs.MidPotential, techevs.MidOption, "Next Step", techevs.Limit, techevs.SamplePeriod));
                    voltstep *= -1;

                    // The LOOP step's Loop cutoff jumps back to the stored down leg, and its
                    // StepEnd cutoff ends the schedule. Integer division gives (Segment - 1) / 2,
                    // for example 1 for Segment 3 and 2 for Segment 5.
                    sData.SchStepList.Add(GenCycleLoopStep(stepno++, (techevs.Segment - 1) / 2, step.Name, "End", true));
                    #endregion

                }
                else if (techevs.Segment % 2 == 0)
                {
                    #region S4,6,... (even number)
                    sData.SchStepList.Add(GenVoltageStep(stepno++, techevs.InitPotential, techevs.InitOption, techevs.IRangeIndex, eLoopType.Next, 0, techevs.Limit, "Next Step", techevs.SamplePeriod));
                    sData.SchStepList.Add(GenLastVStep(stepno++, techevs.StepPotential, techevs.IRangeIndex, techevs.MidPotential, techevs.MidOption, "Next Step", techevs.Limit, techevs.SamplePeriod));
                    voltstep *= -1;
                    var step = GenLastVStep(stepno++, voltstep, techevs.IRangeIndex, techevs.FinalPotential, techevs.FinalOption, "Next Step", techevs.Limit, techevs.SamplePeriod);
                    sData.SchStepList.Add(step);
                    voltstep *= -1;
                    sData.SchStepList.Add(GenCycleLoopStep(stepno++, 1, "Next Step", "Next Step", false));
                    sData.SchStepList.Add(GenLastVStep(stepno++, techevs.StepPotential, techevs.IRangeIndex, techevs.MidPotential, techevs.MidOption, "Next Step", techevs.Limit, techevs.SamplePeriod));
                    voltstep *= -1;

                    // Even counts use (Segment - 2) / 2, for example 2 for Segment 6. Here the
                    // LOOP's StepEnd cutoff moves on to one more down leg instead of ending.
                    sData.SchStepList.Add(GenCycleLoopStep(stepno++, (techevs.Segment - 2) / 2, step.Name, "Next Step", true));
                    // After the three flips above, voltstep equals -StepPotential, so this final
                    // leg steps toward FinalPotential and ends the schedule.
                    sData.SchStepList.Add(GenLastVStep(stepno++, voltstep, techevs.IRangeIndex, techevs.FinalPotential, techevs.FinalOption, "End", techevs.Limit, techevs.SamplePeriod));
                    #endregion
                }
            }

            return sData;
        }

        /// <summary>
        /// Builds the same delay step as the CV conversion: a CNDR step that ends after Duration,
        /// plus a dV/dt cutoff over 1 s when Stability is non-zero. The sign of Stability is
        /// normalized on the caller's object.
        /// </summary>
        private static SchStep GenInitDelayStep(int stepNo, TechEVS techevs)
        {
            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = eCtrlType.CNDR;

            #region CutOff Conditions
            CutOffConds tempcut = new CutOffConds(false);
            tempcut.And2 = false;
            tempcut.TurnStep = "Next Step";
            tempcut.CutOff1.Type = eCutoffType.StepTime;
            tempcut.CutOff1.Condition = eCondition.MoreThan;
            tempcut.CutOff1.TimeValue = techevs.InitialDelay.Duration;
            tempstep.CutOffCondsList.Add(tempcut);

            if (techevs.InitialDelay.Stability < 0)
            {
                techevs.InitialDelay.Stability *= -1;
            }
            if (techevs.InitialDelay.Stability > 0)
            {
                tempcut = new CutOffConds(false);
                tempcut.And2 = false;
                tempcut.TurnStep = "Next Step";
                tempcut.CutOff1.Type = eCutoffType.dVdt;
                tempcut.CutOff1.Condition = eCondition.LessThan;
                tempcut.CutOff1.Value = techevs.InitialDelay.Stability;
                tempcut.CutOff1.DeltaT = new TimeSpan(0, 0, 1);
                tempstep.CutOffCondsList.Add(tempcut);
            }
            #endregion

            return tempstep;
        }

        private static SchStep GenVoltageStep(int stepNo, double volt, eRefOption opt, int irng,
                                                    eLoopType ltype, int lcnt, EvsLimit lmt, string turnstep,
                                                    TimeSpan samptime)
        {
            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = eCtrlType.Voltage;
            tempstep.Control.Value = volt;
            tempstep.Control.Option = opt;
            tempstep.Control.IRange = irng;
            tempstep.Control.Loop.Type = ltype;
            tempstep.Control.Loop.Count = lcnt;

            if (lmt.Type == EvsLimit.eLimitType.I)
            {
                CutOffConds temp1 = new CutOffConds(false);
                temp1.TurnStep = turnstep;
                temp1.And2 = true;
                temp1.CutOff1.Type = eCutoffType.AbsI;
                temp1.CutOff1.Condition = eCondition.LessThan;
                temp1.CutOff1.Value = lmt.LimitI;
                temp1.CutOff2.Type = eCutoffType.StepTime;
                temp1.CutOff2.Condition = eCondition.MoreThan;
                temp1.CutOff2.TimeValue = lmt.LimitTime;
                tempstep.CutOffCondsList.Add(temp1);
            }
            else if (lmt.Type == EvsLimit.eLimitType.dIdt)
            {
                CutOffConds temp1 = new CutOffConds(false);
                temp1.TurnStep = turnstep;
                temp1.And2 = false;
                temp1.CutOff1.Type = eCutoffType.dIdt;
                temp1.CutOff1.Condition = eCondition.LessThan;
                temp1.CutOff1.Value = lmt.LimitdI;
                temp1.CutOff1.DeltaT = lmt.Limitdt;
                tempstep.CutOffCondsList.Add(temp1);
            }

            tempstep.SampCondList[0].Enable = true;
            tempstep.SampCondList[0].Type = eSampType.Time;
            tempstep.SampCondList[0].Condition = eCondition.MoreThan;
            tempstep.SampCondList[0].TimeValue = samptime;

            tempstep.SampCondList[1].Enable = false;
            tempstep.SampCondList[2].Enable = false;
            tempstep.SampCondList[3].Enable = false;
            tempstep.SampCondList[4].Enable = false;

            return tempstep;
        }

        /// <summary>
        /// The control Value is the signed step size stepv, not a potential; the target potential
        /// vlimit goes into the first cutoff instead.
        /// </summary>
        private static SchStep GenLastVStep(int stepNo, double stepv, int irng,
                                                double vlimit, eRefOption vopt, string turnstep, EvsLimit lmt, TimeSpan samptime)
        {
            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = eCtrlType.LastV;
            tempstep.Control.Value = stepv;
            tempstep.Control.IRange = irng;
            tempstep.Control.Loop.Type = eLoopType.Next;
            tempstep.Control.Loop.Count = 0;

            #region CutOff Conditions
            CutOffConds temp = new CutOffConds(false);
            temp.TurnStep = turnstep;
            temp.And2 = false;
            // The eRefOption with underlying value zero gives a Voltage cutoff; any other option
            // gives EocVolt.
            temp.CutOff1.Type = (byte)vopt == 0 ? eCutoffType.Voltage : eCutoffType.EocVolt;
            // The crossing direction follows the step sign. A stepv of 0.01 ends once the value
            // rises above vlimit, and -0.01 once it falls below; a zero step is treated as rising.
            temp.CutOff1.Condition = stepv >= 0 ? eCondition.MoreThan : eCondition.LessThan;
            temp.CutOff1.Value = vlimit;
            tempstep.CutOffCondsList.Add(temp);
            // Unlike GenVoltageStep, the limit cutoff here turns to "This Step", so only the
            // target-crossing cutoff leaves for turnstep.
            if (lmt.Type == EvsLimit.eLimitType.I)
            {
                CutOffConds temp1 = new CutOffConds(false);
                temp1.TurnStep = "This Step";
                temp1.And2 = true;
                temp1.CutOff1.Type = eCutoffType.AbsI;
                temp1.CutOff1.Condition = eCondition.LessThan;
                temp1.CutOff1.Value = lmt.LimitI;
                temp1.CutOff2.Type = eCutoffType.StepTime;
                temp1.CutOff2.Condition = eCondition.MoreThan;
                temp1.CutOff2.TimeValue = lmt.LimitTime;
                tempstep.CutOffCondsList.Add(temp1);
            }
            else if (lmt.Type == EvsLimit.eLimitType.dIdt)
            {
                CutOffConds temp1 = new CutOffConds(false);
                temp1.TurnStep = "This Step";
                temp1.And2 = false;
                temp1.CutOff1.Type = eCutoffType.dIdt;
                temp1.CutOff1.Condition = eCondition.LessThan;
                temp1.CutOff1.Value = lmt.LimitdI;
                temp1.CutOff1.DeltaT = lmt.Limitdt;
                tempstep.CutOffCondsList.Add(temp1);
            }
            #endregion

            #region Sampling Condition
            tempstep.SampCondList[0].Enable = true;
            tempstep.SampCondList[0].Type = eSampType.Time;
            tempstep.SampCondList[0].Condition = eCondition.MoreThan;
            tempstep.SampCondList[0].TimeValue = samptime;

            tempstep.SampCondList[1].Enable = false;
            tempstep.SampCondList[2].Enable = false;
            tempstep.SampCondList[3].Enable = false;
            tempstep.SampCondList[4].Enable = false;
            #endregion

            return tempstep;
        }

        /// <summary>
        /// Builds a control step with no potential. loop chooses LOOP over CYCLE, and cycno is
        /// stored in Control.Segment. The Loop cutoff goes to cycturnstep and the StepEnd cutoff to
        /// endstep, both built with CutOffConds(true).
        /// </summary>
        private static SchStep GenCycleLoopStep(int stepNo, int cycno, string cycturnstep, string endstep, bool loop = false)
        {
            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = loop ? eCtrlType.LOOP : eCtrlType.CYCLE;
            tempstep.Control.Segment = cycno;
            tempstep.Control.Loop.Type = eLoopType.Next;
            tempstep.Control.Loop.Count = 0;
            CutOffConds temp = new CutOffConds(true);
            temp.TurnStep = cycturnstep;
            temp.And2 = false;
            temp.CutOff1.Type = eCutoffType.Loop;
            tempstep.CutOffCondsList.Add(temp);
            temp = new CutOffConds(true);
            temp.TurnStep = endstep;
            temp.And2 = false;
            temp.CutOff1.Type = eCutoffType.StepEnd;
            tempstep.CutOffCondsList.Add(temp);

            return tempstep;
        }
    }

    /// <summary>
    /// Current limit shared by the hold and increment steps. Only the fields matching Type are
    /// read: LimitI and LimitTime for I, LimitdI and Limitdt for dIdt.
    /// </summary>
    [Serializable]
    public class EvsLimit
    {
        /// <summary>
        /// dI is an alias with the same underlying value as dIdt.
        /// </summary>
        public enum eLimitType : byte { I, dIdt, dI = dIdt }
        /// <summary>
        /// Labels follow the eLimitType order: index 0 for I, 1 for dIdt.
        /// </summary>
        public static string[] LimitTypeString = new string[] { "I Limit(A,sec)", "|dI/dt|(A/sec)" };

        public eLimitType Type { get; set; }
        public double LimitI { get; set; }
        public TimeSpan LimitTime { get; set; }
        public double LimitdI { get; set; }
        public TimeSpan Limitdt { get; set; }
    }
}
