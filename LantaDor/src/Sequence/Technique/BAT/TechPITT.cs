/*
 * Turns a PITT parameter set into a cycle-mode SchData schedule of numbered steps linked by named
 * turn targets. Two static converters, ConvertToSchData and ConvertToSchDataII, pick a fixed step
 * layout from Segment (1, 2, odd above 2, even above 2), build the steps through the private Gen
 * helpers, then point the first cutoff of earlier steps at steps created later, since a step's
 * name exists only once it is built. The voltage, LastV and rest helpers each put a
 * potential-limit cutoff at index 0, a time or dV/dt cutoff at index 1, and time-based sampling. A
 * single stepNo counter runs through all helper calls, so names go 1STEP, 2STEP and on in list
 * order, with an optional initial delay step taking the first number.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    /// <summary>
    /// Holds the settings of a potential step run: start, middle and end potentials each with a
    /// reference option, a signed step size, the hold interval per step, the rest limit between
    /// steps, the sampling period, the current range index and the segment count; the static
    /// methods read these to build schedules.
    /// </summary>
    [SerializableAttribute()]
    public class TechPITT
    {
        // V0, Eoc, Time

        // 정전위 Cycle 모드
        // 초기 전위    : Initial Potential
        // Mid 전위        : Steping
        // Final 전위    : Final Potential
        // Step 전위    : Potential Step[V] (up, down)

        // 일시정지 제한 : Rest Limit

        public enum eRestLimitType : byte
        {
            /// <summary>
            /// Rest ends on the StepTime cutoff set from RestLimitTime; the numeric values also
            /// serve as indexes into RestLimitTypeStrings.
            /// </summary>
            Time = 0,
            /// <summary>
            /// Rest ends when the dV/dt cutoff reads less than the absolute RestLimitDeltaV over
            /// RestLimitDeltaT.
            /// </summary>
            dVdt,
        }

        /// <summary>
        /// Display strings indexed by eRestLimitType value, so the order must match the enum: 0 is
        /// Time, 1 is |dV/dt|. The bars match GenRestStep, which compares against the absolute
        /// value of RestLimitDeltaV.
        /// </summary>
        public static string[] RestLimitTypeStrings = { "Time", "|dV/dt|" };

        /// <summary>
        /// Must be non-null: both converters read InitialDelay.Enable first, and GenInitDelayStep
        /// may rewrite its Stability to a non-negative value.
        /// </summary>
        public InitialDelay InitialDelay { get; set; }

        /// <summary>
        /// Start potential of the first voltage step in both converters; InitOption becomes that
        /// step's control option.
        /// </summary>
        public double InitPotential { get; set; }
        public eRefOption InitOption { get; set; }

        /// <summary>
        /// Limit of the forward direction: limit cutoffs of steps moving with the original
        /// StepPotential sign compare against it. In ConvertToSchDataII it is also the start
        /// potential of the reverse voltage steps. An Eref option selects a Voltage cutoff, any
        /// other option an EocVolt cutoff.
        /// </summary>
        public double MidPotential { get; set; }
        public eRefOption MidOption { get; set; }

        /// <summary>
        /// Limit of the reversed direction, used once Segment is 2 or more; in ConvertToSchDataII
        /// it is also the start potential of the steps heading back toward MidPotential.
        /// </summary>
        public double FinalPotential { get; set; }
        public eRefOption FinalOption { get; set; }

        /// <summary>
        /// Signed step size. Its sign picks the limit comparison: zero or positive gives MoreThan,
        /// negative gives LessThan. The converters negate a local copy for each reversed leg, so
        /// 0.01 gives +0.01, -0.01, +0.01, -0.01 across the legs of an even Segment schedule.
        /// </summary>
        public double StepPotential { get; set; }

        /// <summary>
        /// Hold time of each voltage and LastV step; its StepTime cutoff at index 1 moves on once
        /// it is exceeded.
        /// </summary>
        public TimeSpan Interval { get; set; }

        /// <summary>
        /// Chooses whether GenRestStep uses RestLimitTime or the RestLimitDeltaV and
        /// RestLimitDeltaT pair; the other setting is ignored.
        /// </summary>
        public eRestLimitType RestLimitType { get; set; }

        public TimeSpan RestLimitTime { get; set; }

        /// <summary>
        /// Compared as an absolute value, so a negative setting behaves like its positive
        /// counterpart; RestLimitDeltaT is passed to the same cutoff as its window.
        /// </summary>
        public double RestLimitDeltaV { get; set; }
        public TimeSpan RestLimitDeltaT { get; set; }

        /// <summary>
        /// Period of the single time-based sampling entry set on every voltage, LastV and rest
        /// step; the delay and loop steps get no sampling setup here.
        /// </summary>
        public TimeSpan SamplePeriod { get; set; }

        /// <summary>
        /// PITT의 구간
        /// </summary>
        public int Segment { get; set; }

        /// <summary>
        /// Copied into Control.IRange of the voltage and LastV steps only; rest, delay and loop
        /// steps do not set IRange here.
        /// </summary>
        public int IRangeIndex { get; set; }

        /// <summary>
        /// Convert To SchData Style 1
        /// Initial Potential, Stepping, Rest Limit
        /// </summary>
        public static SchData ConvertToSchData(TechPITT techpitt)
        {
            // Segment values of 0 or below match no branch, so the result then holds only the
            // delay step when it is enabled, or no steps at all.
            SchData schData = new SchData();
            schData.Mode = eSchMode.Cycle;
            schData.SchStepList = new List<SchStep>();

            // Each Gen call takes the current number and increments it, so names follow list
            // order. With the delay enabled the first voltage step becomes 2STEP instead of 1STEP;
            // turn targets to other steps use their Name, so they stay correct whichever number a
            // step gets.
            int stepNo = 1;

            if (techpitt.InitialDelay.Enable)
                schData.SchStepList.Add(GenInitDelayStep(stepNo++, techpitt));

            // Local copy of the step size; the layouts for Segment 2 and above flip its sign per
            // leg without touching the settings object.
            double stepV = techpitt.StepPotential;

            if (techpitt.Segment == 1)
            {
                // Segment 1: a voltage step at InitPotential, then a rest and a LastV step that
                // loop on each other until MidPotential is crossed, at which point the limit
                // cutoff of whichever step is running ends the schedule.
                schData.SchStepList.Add(GenVoltageStep(stepNo++, techpitt.InitPotential, techpitt.InitOption, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod));

                // Kept in a variable because the LastV step below turns back to it by name after
                // each Interval, which forms the rest and step loop.
                SchStep sch0 = GenRestStep(stepNo++, stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, "Next Step", techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);
                schData.SchStepList.Add(sch0);

                schData.SchStepList.Add(GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, sch0.Name, stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod));
            }
            else if (techpitt.Segment == 2)
            {
                // Segment 2: four steps move toward MidPotential, then two steps with the opposite
                // sign move toward FinalPotential. The first leg's limit targets are set after
                // sch4 is built, because sch4's name is known only then.
                SchStep sch0 = GenVoltageStep(stepNo++, techpitt.InitPotential, techpitt.InitOption, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                SchStep sch1 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, "Next Step", techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);
                SchStep sch2 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                // sch3 returns to sch2 after each rest, so sch2 and sch3 repeat the step until a
                // limit cutoff fires.
                SchStep sch3 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch2.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                // Reverse direction: with StepPotential 0.01, sch4 steps by -0.01 and its limit
                // compares LessThan FinalPotential.
                stepV *= -1;
                SchStep sch4 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                // Loops back to sch4; a limit cutoff in either step of this pair ends the
                // schedule.
                SchStep sch5 = GenRestStep(stepNo++, stepV >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch4.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                // Index 0 is the limit cutoff in each helper, so crossing MidPotential in any of
                // the first four steps jumps straight to the reverse leg.
                sch0.CutOffCondsList[0].TurnStep = sch4.Name;
                sch1.CutOffCondsList[0].TurnStep = sch4.Name;
                sch2.CutOffCondsList[0].TurnStep = sch4.Name;
                sch3.CutOffCondsList[0].TurnStep = sch4.Name;

                schData.SchStepList.Add(sch0);
                schData.SchStepList.Add(sch1);
                schData.SchStepList.Add(sch2);
                schData.SchStepList.Add(sch3);
                schData.SchStepList.Add(sch4);
                schData.SchStepList.Add(sch5);
            }
            else if (techpitt.Segment > 2)
            {
                // Odd Segment above 2: forward leg to MidPotential (sch0 to sch3), reverse leg to
                // FinalPotential (sch4, sch5), a CYCLE step, a second forward leg (sch7, sch8),
                // then a LOOP step with count (Segment - 1) / 2, so 5 gives 2 and 3 gives 1.
                if (techpitt.Segment % 2 == 1)  // 홀수 구간
                {
                    SchStep sch0 = GenVoltageStep(stepNo++, techpitt.InitPotential, techpitt.InitOption, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch1 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, "Next Step", techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);
                    SchStep sch2 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch3 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch2.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    stepV *= -1;
                    SchStep sch4 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                    SchStep sch5 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch4.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    // CYCLE step with count 1 whose Loop and StepEnd cutoffs both continue to
                    // sch7.
                    SchStep sch6 = GenCycleLoopStep(stepNo++, 1, "Next Step", "Next Step", false);

                    // The second flip restores the original sign for the leg back toward
                    // MidPotential.
                    stepV *= -1;
                    SchStep sch7 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch8 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch7.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    // LOOP step: its Loop cutoff returns to sch4 to repeat the reverse and forward
                    // legs, and its StepEnd cutoff ends the schedule.
                    SchStep sch9 = GenCycleLoopStep(stepNo++, (techpitt.Segment - 1) / 2, sch4.Name, "End", true);

                    sch0.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch1.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch2.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch3.CutOffCondsList[0].TurnStep = sch4.Name;

                    // Reaching FinalPotential in the reverse leg goes to the CYCLE step instead of
                    // ending the schedule.
                    sch4.CutOffCondsList[0].TurnStep = sch6.Name;
                    sch5.CutOffCondsList[0].TurnStep = sch6.Name;

                    // Reaching MidPotential in the second forward leg goes to the LOOP step, which
                    // either repeats from sch4 or ends.
                    sch7.CutOffCondsList[0].TurnStep = sch9.Name;
                    sch8.CutOffCondsList[0].TurnStep = sch9.Name;

                    schData.SchStepList.Add(sch0);
                    schData.SchStepList.Add(sch1);
                    schData.SchStepList.Add(sch2);
                    schData.SchStepList.Add(sch3);
                    schData.SchStepList.Add(sch4);
                    schData.SchStepList.Add(sch5);
                    schData.SchStepList.Add(sch6);
                    schData.SchStepList.Add(sch7);
                    schData.SchStepList.Add(sch8);
                    schData.SchStepList.Add(sch9);
                }
                else if (techpitt.Segment % 2 == 0) // 짝수 구간
                {
                    // Even Segment above 2: the odd layout with a LOOP count of (Segment - 2) / 2,
                    // so 4 gives 1 and 6 gives 2, plus a closing reverse leg (sch10, sch11) that
                    // ends at FinalPotential.
                    SchStep sch0 = GenVoltageStep(stepNo++, techpitt.InitPotential, techpitt.InitOption, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch1 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, "Next Step", techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);
                    SchStep sch2 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch3 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch2.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    stepV *= -1;
                    SchStep sch4 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                    SchStep sch5 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch4.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    SchStep sch6 = GenCycleLoopStep(stepNo++, 1, "Next Step", "Next Step", false);

                    stepV *= -1;
                    SchStep sch7 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch8 = GenRestStep(stepNo++, stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch7.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    // Here StepEnd continues to the closing reverse leg instead of ending.
                    SchStep sch9 = GenCycleLoopStep(stepNo++, (techpitt.Segment - 2) / 2, sch4.Name, "Next Step", true);

                    // The third flip gives the reversed sign again, toward FinalPotential.
                    stepV *= -1;
                    SchStep sch10 = GenLastVStep(stepNo++, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                    // Loops back to sch10 until FinalPotential is crossed, which ends the
                    // schedule.
                    SchStep sch11 = GenRestStep(stepNo++, stepV >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch10.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    sch0.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch1.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch2.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch3.CutOffCondsList[0].TurnStep = sch4.Name;

                    sch4.CutOffCondsList[0].TurnStep = sch6.Name;
                    sch5.CutOffCondsList[0].TurnStep = sch6.Name;

                    sch7.CutOffCondsList[0].TurnStep = sch9.Name;
                    sch8.CutOffCondsList[0].TurnStep = sch9.Name;

                    schData.SchStepList.Add(sch0);
                    schData.SchStepList.Add(sch1);
                    schData.SchStepList.Add(sch2);
                    schData.SchStepList.Add(sch3);
                    schData.SchStepList.Add(sch4);
                    schData.SchStepList.Add(sch5);
                    schData.SchStepList.Add(sch6);
                    schData.SchStepList.Add(sch7);
                    schData.SchStepList.Add(sch8);
                    schData.SchStepList.Add(sch9);
                    schData.SchStepList.Add(sch10);
                    schData.SchStepList.Add(sch11);
                }
            }

            return schData;
        }

        /// <summary>
        /// Convert To SchData Style 2
        /// Step, Stepping, Rest Limit
        /// </summary>
        public static SchData ConvertToSchDataII(TechPITT techpitt)
        {
            // Same segment selection as ConvertToSchData, but each leg uses a voltage step that
            // carries both its start potential and the step size, from GenVoltageStepII, instead
            // of separate LastV steps. Segment 0 or below again yields only the optional delay
            // step.
            SchData schData = new SchData();
            schData.Mode = eSchMode.Cycle;
            schData.SchStepList = new List<SchStep>();

            int stepNo = 1;

            if (techpitt.InitialDelay.Enable)
                schData.SchStepList.Add(GenInitDelayStep(stepNo++, techpitt));

            double stepV = techpitt.StepPotential;

            if (techpitt.Segment == 1)
            {
                // Segment 1: the stepping voltage step and a rest that turns back to it, until
                // MidPotential is crossed and either step ends the schedule.
                SchStep sch0 = GenVoltageStepII(stepNo++, techpitt.InitPotential, techpitt.InitOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                schData.SchStepList.Add(sch0);

                schData.SchStepList.Add(GenRestStep(stepNo++, stepV >= 0, "End", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch0.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod));
            }
            else if (techpitt.Segment == 2)
            {
                // Segment 2: forward leg from InitPotential to MidPotential, then a leg from
                // MidPotential with the negated step to FinalPotential.
                SchStep sch0 = GenVoltageStepII(stepNo++, techpitt.InitPotential, techpitt.InitOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                // Its limit cutoff continues to the next step, sch2 in list order, so crossing
                // MidPotential during rest also starts the reverse leg.
                SchStep sch1 = GenRestStep(stepNo++, stepV >= 0, "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch0.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                // The step size is negated inline here rather than by flipping stepV.
                SchStep sch2 = GenVoltageStepII(stepNo++, techpitt.MidPotential, techpitt.MidOption, stepV * -1, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV * -1 >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                SchStep sch3 = GenRestStep(stepNo++, stepV * -1 >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch2.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                // Sends sch0's limit cutoff past the rest step sch1 straight to sch2; sch1 already
                // reaches sch2 through Next Step.
                sch0.CutOffCondsList[0].TurnStep = sch2.Name;

                schData.SchStepList.Add(sch0);
                schData.SchStepList.Add(sch1);
                schData.SchStepList.Add(sch2);
                schData.SchStepList.Add(sch3);
            }
            else if (techpitt.Segment > 2)
            {
                // Odd Segment above 2: forward leg, reverse leg, a LOOP step with count 0, then a
                // leg from FinalPotential back toward MidPotential. Segment 3 ends there; larger
                // odd values add a CYCLE step with count (Segment - 1) / 2 that repeats from sch2,
                // so 5 gives 2.
                if (techpitt.Segment % 2 == 1)  // 홀수 구간
                {
                    SchStep sch0 = GenVoltageStepII(stepNo++, techpitt.InitPotential, techpitt.InitOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch1 = GenRestStep(stepNo++, stepV >= 0, "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch0.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    stepV *= -1;
                    SchStep sch2 = GenVoltageStepII(stepNo++, techpitt.MidPotential, techpitt.MidOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                    // Crossing FinalPotential during rest continues to sch4, the LOOP step that
                    // follows in list order.
                    SchStep sch3 = GenRestStep(stepNo++, stepV >= 0, "Next Step", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch2.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);


                    // LOOP step with count 0 whose Loop and StepEnd cutoffs both continue to sch5.
                    SchStep sch4 = GenCycleLoopStep(stepNo++, 0, "Next Step", "Next Step", true);


                    stepV *= -1;
                    // For Segment 3 this leg is the last, so its limit ends the schedule;
                    // otherwise it continues to the CYCLE step.
                    SchStep sch5 = GenVoltageStepII(stepNo++, techpitt.FinalPotential, techpitt.FinalOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, techpitt.Segment == 3 ? "End" : "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch6 = GenRestStep(stepNo++, stepV >= 0, techpitt.Segment == 3 ? "End" : "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch5.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    if (techpitt.Segment == 3)
                    {
                        sch0.CutOffCondsList[0].TurnStep = sch2.Name;
                        // Reaching FinalPotential in the reverse voltage step goes to the LOOP
                        // step, skipping the rest step sch3.
                        sch2.CutOffCondsList[0].TurnStep = sch4.Name;

                        schData.SchStepList.Add(sch0);
                        schData.SchStepList.Add(sch1);
                        schData.SchStepList.Add(sch2);
                        schData.SchStepList.Add(sch3);
                        schData.SchStepList.Add(sch4);
                        schData.SchStepList.Add(sch5);
                        schData.SchStepList.Add(sch6);
                    }
                    else
                    {
                        // Its Loop cutoff turns back to sch2 to repeat the reverse and return
                        // legs; StepEnd ends the schedule.
                        SchStep sch7 = GenCycleLoopStep(stepNo++, (techpitt.Segment - 1) / 2, sch2.Name, "End", false);

                        sch0.CutOffCondsList[0].TurnStep = sch2.Name;
                        sch2.CutOffCondsList[0].TurnStep = sch4.Name;
                        // Reaching MidPotential in sch5 skips the rest step sch6 and goes straight
                        // to the CYCLE step.
                        sch5.CutOffCondsList[0].TurnStep = sch7.Name;

                        schData.SchStepList.Add(sch0);
                        schData.SchStepList.Add(sch1);
                        schData.SchStepList.Add(sch2);
                        schData.SchStepList.Add(sch3);
                        schData.SchStepList.Add(sch4);
                        schData.SchStepList.Add(sch5);
                        schData.SchStepList.Add(sch6);
                        schData.SchStepList.Add(sch7);
                    }
                }
                else if (techpitt.Segment % 2 == 0) // 짝수 구간
                {
                    // Even Segment above 2: the odd layout's first seven steps, a CYCLE step with
                    // count (Segment - 2) / 2 (4 gives 1, 6 gives 2), then a closing reverse leg
                    // from MidPotential that ends at FinalPotential.
                    SchStep sch0 = GenVoltageStepII(stepNo++, techpitt.InitPotential, techpitt.InitOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch1 = GenRestStep(stepNo++, stepV >= 0, "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch0.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    stepV *= -1;
                    SchStep sch2 = GenVoltageStepII(stepNo++, techpitt.MidPotential, techpitt.MidOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                    SchStep sch3 = GenRestStep(stepNo++, stepV >= 0, "Next Step", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch2.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    SchStep sch4 = GenCycleLoopStep(stepNo++, 0, "Next Step", "Next Step", true);

                    stepV *= -1;
                    // Segment is even in this branch, so the conditional always yields Next Step
                    // and the return leg continues to the CYCLE step sch7.
                    SchStep sch5 = GenVoltageStepII(stepNo++, techpitt.FinalPotential, techpitt.FinalOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, techpitt.Segment == 3 ? "End" : "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.SamplePeriod);
                    SchStep sch6 = GenRestStep(stepNo++, stepV >= 0, techpitt.Segment == 3 ? "End" : "Next Step", techpitt.MidPotential, techpitt.MidOption, techpitt.RestLimitType, sch5.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);

                    // StepEnd continues to the closing leg sch8 instead of ending.
                    SchStep sch7 = GenCycleLoopStep(stepNo++, (techpitt.Segment - 2) / 2, sch2.Name, "Next Step", false);

                    // The third flip gives the reversed sign again for the closing leg.
                    stepV *= -1;
                    SchStep sch8 = GenVoltageStepII(stepNo++, techpitt.MidPotential, techpitt.MidOption, stepV, techpitt.IRangeIndex, techpitt.Interval, "Next Step", stepV >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.SamplePeriod);
                    SchStep sch9 = GenRestStep(stepNo++, stepV >= 0, "End", techpitt.FinalPotential, techpitt.FinalOption, techpitt.RestLimitType, sch8.Name, techpitt.RestLimitTime, techpitt.RestLimitDeltaV, techpitt.RestLimitDeltaT, techpitt.SamplePeriod);


                    sch0.CutOffCondsList[0].TurnStep = sch2.Name;
                    sch2.CutOffCondsList[0].TurnStep = sch4.Name;
                    sch5.CutOffCondsList[0].TurnStep = sch7.Name;

                    schData.SchStepList.Add(sch0);
                    schData.SchStepList.Add(sch1);
                    schData.SchStepList.Add(sch2);
                    schData.SchStepList.Add(sch3);
                    schData.SchStepList.Add(sch4);
                    schData.SchStepList.Add(sch5);
                    schData.SchStepList.Add(sch6);
                    schData.SchStepList.Add(sch7);
                    schData.SchStepList.Add(sch8);
                    schData.SchStepList.Add(sch9);
                }
            }

            return schData;
        }

        /// <summary>
        /// Builds the optional first step: a CNDR control with the Eref option that moves on after
        /// InitialDelay.Duration, or earlier through a dV/dt cutoff when Stability is above zero;
        /// both cutoffs continue to the next step.
        /// </summary>
        private static SchStep GenInitDelayStep(int stepNo, TechPITT techpitt)
        {
            SchStep step = new SchStep(String.Format("{0}STEP", stepNo));

            step.Control.Type = eCtrlType.CNDR;
            step.Control.Option = eRefOption.Eref;

            CutOffConds cond = new CutOffConds(false);
            cond.And2 = false;
            cond.TurnStep = "Next Step";

            cond.CutOff1.Type = eCutoffType.StepTime;
            cond.CutOff1.Condition = eCondition.MoreThan;
            cond.CutOff1.TimeValue = techpitt.InitialDelay.Duration;

            step.CutOffCondsList.Add(cond);

            // Writes the absolute value back into the caller's InitialDelay object, so a Stability
            // of -0.002 becomes 0.002 for this and any later conversion.
            if (techpitt.InitialDelay.Stability < 0)
                techpitt.InitialDelay.Stability *= -1;
            // A Stability of zero adds no dV/dt cutoff, leaving only the time limit.
            if (techpitt.InitialDelay.Stability > 0)
            {
                cond = new CutOffConds(false);
                cond.And2 = false;
                cond.TurnStep = "Next Step";

                cond.CutOff1.Type = eCutoffType.dVdt;
                cond.CutOff1.Condition = eCondition.LessThan;
                cond.CutOff1.Value = techpitt.InitialDelay.Stability;
                // Fixed one-second window for the stability check, unlike the rest steps, which
                // use RestLimitDeltaT.
                cond.CutOff1.DeltaT = new TimeSpan(0, 0, 1);

                step.CutOffCondsList.Add(cond);
            }

            return step;
        }

        /// <summary>
        /// Builds a voltage-control step at an absolute potential with two cutoffs in fixed order:
        /// index 0 is the potential limit, which the converters retarget, and index 1 the Interval
        /// time limit.
        /// </summary>
        private static SchStep GenVoltageStep(int stepNo, double volt, eRefOption opt, int irng, TimeSpan interval, string turnstep, bool lmtcharge, string lmtTurnStep, double lmtval, eRefOption lmtopt, TimeSpan samptime)
        {
            SchStep step = new SchStep(String.Format("{0}STEP", stepNo));

            step.Control.Type = eCtrlType.Voltage;
            step.Control.Value = volt;
            step.Control.Option = opt;
            step.Control.IRange = irng;

            CutOffConds cond = new CutOffConds(false);

            cond.And2 = false;
            cond.TurnStep = lmtTurnStep;
            // An Eref limit option gives a Voltage cutoff, any other option an EocVolt cutoff; the
            // byte casts compare the underlying enum values.
            cond.CutOff1.Type = (byte)lmtopt == (byte)eRefOption.Eref ? eCutoffType.Voltage : eCutoffType.EocVolt;
            // Callers pass StepPotential >= 0 as lmtcharge, so a rising run stops above lmtval and
            // a falling run below it; a step size of exactly 0 counts as rising.
            cond.CutOff1.Condition = lmtcharge ? eCondition.MoreThan : eCondition.LessThan;
            cond.CutOff1.Value = lmtval;

            step.CutOffCondsList.Add(cond);

            cond = new CutOffConds(false);

            cond.TurnStep = turnstep;
            cond.And2 = false;
            cond.CutOff1.Type = eCutoffType.StepTime;
            cond.CutOff1.TimeValue = interval;
            cond.CutOff1.Condition = eCondition.MoreThan;

            step.CutOffCondsList.Add(cond);

            // Only the first sampling entry is used, sampling every samptime; entries 1 to 4 are
            // switched off, so the new SchStep must already hold at least five sampling entries.
            step.SampCondList[0].Enable = true;
            step.SampCondList[0].Type = eSampType.Time;
            step.SampCondList[0].Condition = eCondition.MoreThan;
            step.SampCondList[0].TimeValue = samptime;

            step.SampCondList[1].Enable = false;
            step.SampCondList[2].Enable = false;
            step.SampCondList[3].Enable = false;
            step.SampCondList[4].Enable = false;

            return step;
        }

        /// <summary>
        /// Same as GenVoltageStep, except the control also carries the step size in Value2 with Tag
        /// set, so one step holds both the start potential and the increment that
        /// ConvertToSchDataII loops on.
        /// </summary>
        private static SchStep GenVoltageStepII(int stepNo, double volt, eRefOption opt, double stepv, int irng, TimeSpan interval, string turnstep, bool lmtcharge, string lmtTurnStep, double lmtval, eRefOption lmtopt, TimeSpan samptime)
        {
            SchStep step = new SchStep(String.Format("{0}STEP", stepNo));

            step.Control.Type = eCtrlType.Voltage;
            step.Control.Value = volt;
            step.Control.Option = opt;
            step.Control.Tag = true;
            step.Control.Value2 = stepv;
            step.Control.IRange = irng;

            CutOffConds cond = new CutOffConds(false);

            cond.And2 = false;
            cond.TurnStep = lmtTurnStep;
            cond.CutOff1.Type = (byte)lmtopt == (byte)eRefOption.Eref ? eCutoffType.Voltage : eCutoffType.EocVolt;
            cond.CutOff1.Condition = lmtcharge ? eCondition.MoreThan : eCondition.LessThan;
            cond.CutOff1.Value = lmtval;

            step.CutOffCondsList.Add(cond);

            cond = new CutOffConds(false);

            cond.TurnStep = turnstep;
            cond.And2 = false;
            cond.CutOff1.Type = eCutoffType.StepTime;
            cond.CutOff1.TimeValue = interval;
            cond.CutOff1.Condition = eCondition.MoreThan;

            step.CutOffCondsList.Add(cond);

            step.SampCondList[0].Enable = true;
            step.SampCondList[0].Type = eSampType.Time;
            step.SampCondList[0].Condition = eCondition.MoreThan;
            step.SampCondList[0].TimeValue = samptime;

            step.SampCondList[1].Enable = false;
            step.SampCondList[2].Enable = false;
            step.SampCondList[3].Enable = false;
            step.SampCondList[4].Enable = false;

            return step;
        }

        /// <summary>
        /// Builds a rest step measured against Eoc: index 0 is the same potential-limit cutoff as
        /// in the voltage steps, and index 1 ends the rest by time or by dV/dt and turns to
        /// restLmtTurnStep, which the converters set to the stepping step before it.
        /// </summary>
        private static SchStep GenRestStep(int stepNo, bool lmtcharge, string lmtTurnStep, double lmtval, eRefOption lmtopt, eRestLimitType restLmtType, string restLmtTurnStep, TimeSpan restLmtTime, double restLmtDeltaV, TimeSpan restLmtDeltaT, TimeSpan sampPeriod)
        {
            SchStep step = new SchStep(String.Format("{0}STEP", stepNo));

            step.Control.Type = eCtrlType.Rest;
            step.Control.Option = eRefOption.Eoc;

            CutOffConds cond = new CutOffConds(false);

            cond.And2 = false;
            cond.TurnStep = lmtTurnStep;
            cond.CutOff1.Type = (byte)lmtopt == (byte)eRefOption.Eref ? eCutoffType.Voltage : eCutoffType.EocVolt;
            cond.CutOff1.Condition = lmtcharge ? eCondition.MoreThan : eCondition.LessThan;
            cond.CutOff1.Value = lmtval;

            step.CutOffCondsList.Add(cond);

            cond = new CutOffConds(false);

            cond.And2 = false;
            cond.TurnStep = restLmtTurnStep;
            // A restLmtType that is neither Time nor dVdt still adds the second cutoff, with
            // CutOff1 as the CutOffConds constructor left it.
            if ((byte)restLmtType == (byte)TechPITT.eRestLimitType.Time)
            {
                cond.CutOff1.Type = eCutoffType.StepTime;
                cond.CutOff1.Condition = eCondition.MoreThan;
                cond.CutOff1.TimeValue = restLmtTime;
            }
            else if (restLmtType == eRestLimitType.dVdt)
            {
                cond.CutOff1.Type = eCutoffType.dVdt;
                cond.CutOff1.Condition = eCondition.LessThan;
                // Absolute value, so -0.001 and 0.001 give the same threshold.
                cond.CutOff1.Value = Math.Abs(restLmtDeltaV);
                cond.CutOff1.DeltaT = restLmtDeltaT;
            }

            step.CutOffCondsList.Add(cond);

            step.SampCondList[0].Enable = true;
            step.SampCondList[0].Type = eSampType.Time;
            step.SampCondList[0].TimeValue = sampPeriod;
            step.SampCondList[0].Condition = eCondition.MoreThan;

            step.SampCondList[1].Enable = false;
            step.SampCondList[2].Enable = false;
            step.SampCondList[3].Enable = false;
            step.SampCondList[4].Enable = false;

            return step;
        }

        /// <summary>
        /// Builds a LastV step whose control value is only the step size, with no absolute
        /// potential or reference option, plus the same limit and time cutoffs and sampling as the
        /// voltage steps.
        /// </summary>
        private static SchStep GenLastVStep(int stepNo, double stepv, int irng, TimeSpan interval, string turnStep, bool lmtcharge, string lmtTurnStep, double lmtval, eRefOption lmtopt, TimeSpan samptime)
        {
            SchStep step = new SchStep(String.Format("{0}STEP", stepNo));

            step.Control.Type = eCtrlType.LastV;
            step.Control.Value = stepv;
            step.Control.IRange = irng;

            // Loop type Next with count 0, the same loop setting the cycle and loop steps get.
            step.Control.Loop.Type = eLoopType.Next;
            step.Control.Loop.Count = 0;

            CutOffConds cond = new CutOffConds(false);
            cond.And2 = false;

            cond.TurnStep = lmtTurnStep;
            cond.CutOff1.Type = (byte)lmtopt == (byte)eRefOption.Eref ? eCutoffType.Voltage : eCutoffType.EocVolt;
            cond.CutOff1.Condition = lmtcharge ? eCondition.MoreThan : eCondition.LessThan;
            cond.CutOff1.Value = lmtval;

            step.CutOffCondsList.Add(cond);

            cond = new CutOffConds(false);

            cond.TurnStep = turnStep;
            cond.And2 = false;
            cond.CutOff1.Type = eCutoffType.StepTime;
            cond.CutOff1.TimeValue = interval;
            cond.CutOff1.Condition = eCondition.MoreThan;

            step.CutOffCondsList.Add(cond);

            step.SampCondList[0].Enable = true;
            step.SampCondList[0].Type = eSampType.Time;
            step.SampCondList[0].Condition = eCondition.MoreThan;
            step.SampCondList[0].TimeValue = samptime;

            step.SampCondList[1].Enable = false;
            step.SampCondList[2].Enable = false;
            step.SampCondList[3].Enable = false;
            step.SampCondList[4].Enable = false;

            return step;
        }

        /// <summary>
        /// Builds a flow step: LOOP when loop is true, otherwise CYCLE, with cycno stored in
        /// Control.Segment as its count. It sets no control value or sampling; its Loop cutoff
        /// turns to cycturnstep and its StepEnd cutoff to endstep.
        /// </summary>
        private static SchStep GenCycleLoopStep(int stepNo, int cycno, string cycturnstep, string endstep, bool loop = false)
        {
            SchStep step = new SchStep(String.Format("{0}STEP", stepNo));

            step.Control.Type = loop ? eCtrlType.LOOP : eCtrlType.CYCLE;
            step.Control.Segment = cycno;
            step.Control.Loop.Type = eLoopType.Next;
            step.Control.Loop.Count = 0;

            {
                // Both cutoffs here are built with CutOffConds(true), unlike the false used for
                // the other steps.
                CutOffConds cond = new CutOffConds(true);

                cond.TurnStep = cycturnstep;
                cond.And2 = false;
                cond.CutOff1.Type = eCutoffType.Loop;

                step.CutOffCondsList.Add(cond);
            }

            {
                CutOffConds cond = new CutOffConds(true);

                cond.TurnStep = endstep;
                cond.And2 = false;
                cond.CutOff1.Type = eCutoffType.StepEnd;

                step.CutOffCondsList.Add(cond);
            }

            return step;
        }
    }
}
