/*
 * Converts a battery test technique into a cycle-mode schedule of numbered steps. The technique is
 * described by a first direction, a half- or full-cycle layout, an optional leading rest and a
 * list of per-cycle settings. ConvertToSchData walks CycleList once and appends charge and
 * discharge control steps named "1STEP", "2STEP" and so on from one running counter, with an
 * optional rest step after each. Every step gets three sampling conditions from SetSampling, and
 * rest steps get a single time cutoff from SetCutOffRest. The last step of each cycle carries a
 * Cycle loop with that cycle's CycCnt, and its cutoffs turn back to a step name remembered earlier
 * in the same iteration. In half-cycle layout, only the first cycle also gets a one-off step in
 * the FirstStep direction ahead of the repeated pair.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    /// <summary>
    /// Holds a technique as plain auto-properties, so the serializer stores exactly these five
    /// values. Nothing here is validated. The static ConvertToSchData reads them and builds a fresh
    /// SchData, and it never changes the technique itself.
    /// </summary>
    [Serializable]
    public class TechCCCV
    { 
        /// <summary>
        /// Chooses which direction ConvertToSchData emits first. The enum is stored as a byte.
        /// </summary>
        public enum eFirstStep : byte
        {
            Charging,
            DisCharging,
            /// <summary>
            /// Charge is an alias with the same value as Charging. A FirstStep set to Charge
            /// therefore takes the Charging branches in ConvertToSchData. A byte value matching
            /// neither member takes no branch, so only the optional leading rest step is produced.
            /// </summary>
            Charge = Charging,
        }

        /// <summary>
        /// Compared with eFirstStep.Charging and eFirstStep.DisCharging in both layouts to pick the
        /// order of charge and discharge steps.
        /// </summary>
        public eFirstStep FirstStep
        { get; set; }

        /// <summary>
        /// When true, the first cycle gets an extra single step in the FirstStep direction, and
        /// every cycle then repeats the opposite direction followed by the FirstStep direction.
        /// When false, every cycle repeats FirstStep first, then the other direction.
        /// </summary>
        public bool HalfCycle
        { get; set; }
        /// <summary>
        /// When true, ConvertToSchData puts one rest step named "1STEP" at the very start, and
        /// every later step number shifts up by one.
        /// </summary>
        public bool RestEnable
        { get; set; }
        /// <summary>
        /// Only read when RestEnable is true. It becomes the StepTime limit of the leading rest
        /// step through SetCutOffRest.
        /// </summary>
        public TimeSpan RestTime
        { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until assigned. ConvertToSchData reads its Count and
        /// indexes it without a null check. Each entry supplies the charge settings, discharge
        /// settings, sampling settings and CycCnt for one block of generated steps.
        /// </summary>
        public List<BatCycle> CycleList
        { get; set; }

        /// <summary>
        /// Fills the first three entries of a step's sampling list in a fixed slot order: 0 for
        /// elapsed time, 1 for dV/dt and 2 for dI/dt. Every slot uses the MoreThan condition. The
        /// list must already hold at least three entries, or the indexer throws. Entries past index
        /// 2 are left untouched.
        /// </summary>
        public static void SetSampling(List<SampCond> list, BatSampCond samp)
        {
            // Slot 0 is time-based sampling. Its enable flag and interval come straight from the
            // BatSampCond, and only TimeValue is set here, not Value.
            list[0].Enable = samp.TimeEnable;
            list[0].Condition = eCondition.MoreThan;
            list[0].TimeValue = samp.Time;

            // Slot 1 pairs a voltage-change threshold (Value) with the window over which it is
            // measured (DeltaT).
            list[1].Enable = samp.DvDtEnable;
            list[1].Condition = eCondition.MoreThan;
            list[1].Value = samp.DvDtValue;
            list[1].DeltaT = samp.DvDtTime;

            // Slot 2 has the same layout as slot 1, but for current change.
            list[2].Enable = samp.DiDtEnable;
            list[2].Condition = eCondition.MoreThan;
            list[2].Value = samp.DiDtValue;
            list[2].DeltaT = samp.DiDtTime;
        }

        /// <summary>
        /// Turns a CutOffConds into a pure time limit for a rest step: CutOff1 fires once StepTime
        /// is more than restTime, and TurnStep names where to go. Callers pass either the literal
        /// "Next Step" or a remembered step name such as "2STEP". The second case is how a closing
        /// rest step sends the schedule back to the start of its cycle.
        /// </summary>
        public static void SetCutOffRest(CutOffConds cutoffconds, TimeSpan restTime, string nextStep = "Next Step")
        {
            cutoffconds.TurnStep = nextStep;
            cutoffconds.CutOff1.Type = eCutoffType.StepTime;
            cutoffconds.CutOff1.Condition = eCondition.MoreThan;
            cutoffconds.CutOff1.TimeValue = restTime;
            // And2 is cleared here, as it is on every cutoff this file builds, so only CutOff1 is
            // configured.
            cutoffconds.And2 = false;
        }
        /// <summary>
        /// Builds the whole schedule in one pass. An optional leading rest comes first, then one of
        /// four layouts (half or full cycle, charge or discharge first). Each layout appends steps
        /// for every CycleList entry in order. Step names come from stepNo, which starts at 1 and
        /// grows by one after each Add, so names stay sequential and unique within one call. Throws
        /// if CycleList is null. If CycleList is empty and RestEnable is false, the step list ends
        /// up empty.
        /// </summary>
        public static SchData ConvertToSchData(TechCCCV tech)
        {
            SchData sch = new SchData();
            // The mode is fixed to Cycle whatever the technique says. The step list is created
            // here because later code only appends to it.
            sch.Mode = eSchMode.Cycle;
            sch.SchStepList = new List<SchStep>();
            SchStep stp;
            CutOffConds cutoffcond;
            // This running counter is the only source of step names. It must be incremented after
            // every Add, or two steps would share a name and jump targets would become ambiguous.
            int stepNo = 1;
            // Holds the name of the step that opens the repeated part of the current cycle. It is
            // reassigned at the start of each cycle's repeated block, so back-jumps never point
            // into another cycle.
            string nextName = string.Empty;
            // TurnStep value for the control step being built. It is either "Next Step" or
            // nextName, depending on whether a rest step follows to close the cycle.
            string nextStep = "Next Step";
            
            // The leading rest takes step 1 when enabled. For example, with RestEnable true and
            // RestTime of 10 minutes, "1STEP" is a Rest step whose only cutoff fires after 10
            // minutes, and it moves on to "Next Step".
            if (tech.RestEnable)
            {
                stp = new SchStep(String.Format("{0}STEP", stepNo));
                stp.Control.Type = eCtrlType.Rest;
                cutoffcond = new CutOffConds(false);
                SetCutOffRest(cutoffcond, tech.RestTime, "Next Step");
                stp.CutOffCondsList.Add(cutoffcond);
                // The rest step borrows the sampling settings of the first cycle. An empty
                // CycleList here makes the indexer throw ArgumentOutOfRangeException.
                SetSampling(stp.SampCondList, tech.CycleList[0].SampCond);
                sch.SchStepList.Add(stp);
                stepNo++;
            }

            // Half-cycle layout. The first cycle emits one extra step in the FirstStep direction
            // before the repeated pair. That pair is opposite direction, then FirstStep direction,
            // each with an optional rest after it.
            if (tech.HalfCycle)
            {
                #region //Half-Cycle
                // Charge-first half cycle. Per cycle: an initial charge plus optional rest (first
                // cycle only), then discharge, optional rest, charge and optional rest. The last
                // of these closes the cycle.
                if (tech.FirstStep == eFirstStep.Charging)
                {
                    // Each CycleList entry adds its own block of steps, and step numbers continue
                    // across entries without restarting.
                    for (int i = 0; i < tech.CycleList.Count; i++)
                    {
                        //충전1
                        if (i == 0)
                        {
                            // A one-off charge step, emitted only for the first cycle. It is not
                            // part of the loop that later steps jump back into, because nextName
                            // is set only after this block.
                            stp = new SchStep(String.Format("{0}STEP", stepNo));

                            // With a voltage limit, the step becomes a CCCV control. The reference
                            // kind goes into Option instead of Type. Without a limit, the
                            // reference kind itself becomes the control Type.
                            if (tech.CycleList[i].Charging.LimitVoltEnable)
                            {
                                stp.Control.Type = eCtrlType.CCCV;
                                // Maps ChargeType to the matching reference option: Amp to Amps,
                                // C_Rate to C_Rate, Power to Power, Load to Load. There is no
                                // default case, so any other ChargeType leaves Option as the new
                                // step had it.
                                switch (tech.CycleList[i].Charging.ChargeType)
                                {
                                    case eChargeType.Amp:
                                        stp.Control.Option = eRefOption.Amps;
                                        break;
                                    case eChargeType.C_Rate:
                                        stp.Control.Option = eRefOption.C_Rate;
                                        break;
                                    case eChargeType.Power:
                                        stp.Control.Option = eRefOption.Power;
                                        break;
                                    case eChargeType.Load:
                                        stp.Control.Option = eRefOption.Load;
                                        break;
                                }

                                // Charge reference values are used with their sign unchanged.
                                // Discharge steps below negate theirs, so charge and discharge
                                // differ by sign in the schedule.
                                stp.Control.Value = tech.CycleList[i].Charging.Value;

                                // Value2 carries the voltage limit. Option3 stores LimitType as a
                                // byte, and that same byte decides which value fills Value3.
                                stp.Control.Value2 = tech.CycleList[i].Charging.LimitVolt;
                                stp.Control.Option3 = (byte)tech.CycleList[i].Charging.LimitType;
                                // The secondary limit depends on LimitType. If LimitType casts to
                                // 0, Value3 takes LimitMinusdV; any other value picks LimitC. The
                                // charge side reads LimitMinusdV where the discharge side reads
                                // LimitI.
                                stp.Control.Value3 = (byte)tech.CycleList[i].Charging.LimitType == 0 ? tech.CycleList[i].Charging.LimitMinusdV : tech.CycleList[i].Charging.LimitC;
                            }
                            else
                            {
                                // Plain control: Type is chosen from ChargeType with no Option,
                                // Value2 or Value3. An unmatched ChargeType leaves Type unchanged.
                                switch (tech.CycleList[i].Charging.ChargeType)
                                {
                                    case eChargeType.Amp:
                                        stp.Control.Type = eCtrlType.Current;
                                        break;
                                    case eChargeType.C_Rate:
                                        stp.Control.Type = eCtrlType.C_Rate;
                                        break;
                                    case eChargeType.Power:
                                        stp.Control.Type = eCtrlType.Power;
                                        break;
                                    case eChargeType.Load:
                                        stp.Control.Type = eCtrlType.Load;
                                        break;
                                }
                                stp.Control.Value = tech.CycleList[i].Charging.Value;
                            }
                            // Current range is forced to 0 on every control step built in this
                            // method. Rest steps never set it.
                            stp.Control.IRange = 0;

                            // With a rest after this initial charge, the step uses a Next loop
                            // with count 0. Without one, the step itself carries a Cycle loop with
                            // count 1. In that case the following rest step takes the Cycle loop
                            // with count 1 instead.
                            stp.Control.Loop.Type = tech.CycleList[i].Charging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                            stp.Control.Loop.Count = tech.CycleList[i].Charging.RestEnable ? 0 : 1;

                            // A StepEnd cutoff is added only for CCCV steps. It is the only cutoff
                            // built with CutOffConds(true). Every cutoff of this initial step
                            // turns to "Next Step".
                            if (tech.CycleList[i].Charging.LimitVoltEnable)
                            {
                                cutoffcond = new CutOffConds(true);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            // Optional time limit: ends the step once step time is more than
                            // LimitTime.
                            if (tech.CycleList[i].Charging.LimitTimeEnable)
                            {
                                cutoffcond = new CutOffConds(false);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                                cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                                cutoffcond.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            // Charge voltage cutoff uses MoreThan, so it fires when voltage rises
                            // above CutoffV. The discharge versions below use LessThan.
                            if (tech.CycleList[i].Charging.CutoffVEnable)
                            {
                                cutoffcond = new CutOffConds(false);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                                cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                                cutoffcond.CutOff1.Value = tech.CycleList[i].Charging.CutoffV;
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            // The capacity limit is compared as a magnitude. For example, a
                            // LimitCap of -2.5 becomes 2.5, and the step ends once Ah is more than
                            // 2.5. The sign entered by the user therefore does not matter here.
                            if (tech.CycleList[i].Charging.LimitCapEnable)
                            {
                                cutoffcond = new CutOffConds(false);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.Ah;
                                cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                                cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].Charging.LimitCap);
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }

                            // Sampling comes from the current cycle's SampCond. Every step this
                            // method adds, including rest steps, gets it the same way.
                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            // Incremented right after Add so that the next SchStep gets the
                            // following number.
                            stepNo++;

                            // The rest after the initial charge takes over the Cycle loop with
                            // count 1 that the charge step gave up. Its time cutoff goes to "Next
                            // Step", the start of the repeated pair.
                            if (tech.CycleList[i].Charging.RestEnable)
                            {
                                stp = new SchStep(String.Format("{0}STEP", stepNo));
                                stp.Control.Type = eCtrlType.Rest;
                                stp.Control.Loop.Type = eLoopType.Cycle;
                                stp.Control.Loop.Count = 1;
                                cutoffcond = new CutOffConds(false);
                                SetCutOffRest(cutoffcond, tech.CycleList[i].Charging.RestTime, "Next Step");
                                stp.CutOffCondsList.Add(cutoffcond);
                                SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);
                                sch.SchStepList.Add(stp);
                                stepNo++;
                            }
                        }

                        // Captured before the discharge step is created, so nextName is exactly
                        // this discharge step's name. For example, with a leading rest, initial
                        // charge and rest, stepNo is 4 here and nextName is "4STEP". The cycle's
                        // closing step jumps back to this name.
                        nextName = String.Format("{0}STEP", stepNo);
                        //방전
                        stp = new SchStep(nextName);

                        // Discharge step that opens the repeated part of a charge-first half
                        // cycle. It has the same control layout as the charge steps, apart from
                        // sign, Value3 and the voltage cutoff direction.
                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            // The discharge reference is negated. For example, a DisCharging.Value
                            // of 1.5 becomes -1.5, and a value already entered as -1.5 would
                            // become +1.5.
                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                            stp.Control.Value2 = tech.CycleList[i].DisCharging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].DisCharging.LimitType;
                            // For discharge, LimitType 0 picks LimitI instead of the charge side's
                            // LimitMinusdV. Any other LimitType picks LimitC.
                            stp.Control.Value3 = (byte)tech.CycleList[i].DisCharging.LimitType == 0 ? tech.CycleList[i].DisCharging.LimitI : tech.CycleList[i].DisCharging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                        }
                        stp.Control.IRange = 0;

                        // This discharge is never the closing step in this layout, so it always
                        // uses a Next loop. Its cutoffs all go to "Next Step".
                        stp.Control.Loop.Type = eLoopType.Next;

                        // Reset on each pass because the closing charge step further down may have
                        // set it to nextName in the previous iteration.
                        nextStep = "Next Step";

                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            // LessThan: the discharge ends when voltage falls below CutoffV.
                            cutoffcond.CutOff1.Condition = eCondition.LessThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].DisCharging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].DisCharging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // The rest after the repeated discharge uses a Next loop and goes to "Next
                        // Step", which leads into the closing charge.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;
                            stp.Control.Loop.Type = eLoopType.Next;

                            cutoffcond = new CutOffConds(false);
                            SetCutOffRest(cutoffcond, tech.CycleList[i].DisCharging.RestTime, "Next Step");
                            stp.CutOffCondsList.Add(cutoffcond);


                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }

                        //충전2
                        stp = new SchStep(String.Format("{0}STEP", stepNo));
                        // The closing charge step of the cycle. It carries the loop unless a rest
                        // follows it, in which case the rest closes the cycle.
                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value2 = tech.CycleList[i].Charging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].Charging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].Charging.LimitType == 0 ? tech.CycleList[i].Charging.LimitMinusdV : tech.CycleList[i].Charging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                        }
                        // Value is set after the branch here, which gives the same result as
                        // setting it in both branches in the initial charge step.
                        stp.Control.Value = tech.CycleList[i].Charging.Value;
                        stp.Control.IRange = 0;

                        // Closing without a rest: a Cycle loop with the cycle's CycCnt. With a
                        // rest: a Next loop with count 0, and the rest step takes the Cycle loop.
                        stp.Control.Loop.Type = tech.CycleList[i].Charging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        stp.Control.Loop.Count = tech.CycleList[i].Charging.RestEnable ? 0 : tech.CycleList[i].CycCnt;

                        // For example, with CycCnt 100, no charge rest and nextName "4STEP", each
                        // cutoff of this step turns to "4STEP" and the step carries Cycle 100.
                        // With a charge rest, the cutoffs go to "Next Step" and the rest does the
                        // turning back.
                        nextStep = tech.CycleList[i].Charging.RestEnable ? "Next Step" : nextName;

                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].Charging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].Charging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }

                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // The closing rest carries the Cycle loop with CycCnt, so the loop count
                        // sits on whichever step ends the cycle.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;
                            stp.Control.Loop.Type = eLoopType.Cycle;
                            stp.Control.Loop.Count = tech.CycleList[i].CycCnt;

                            cutoffcond = new CutOffConds(false);
                            // Unlike the other rest steps, this one's time cutoff names nextName
                            // instead of "Next Step", sending control back to the cycle's opening
                            // discharge.
                            SetCutOffRest(cutoffcond, tech.CycleList[i].Charging.RestTime, nextName);
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }
                    }
                }
                else if (tech.FirstStep == eFirstStep.DisCharging)
                {
                    // Discharge-first half cycle, the mirror of the charge-first branch. Per
                    // cycle: an initial discharge plus optional rest (first cycle only), then
                    // charge, optional rest, discharge and optional rest.
                    for (int i = 0; i < tech.CycleList.Count; i++)
                    {
                        //방전1
                        if (i == 0)
                        {
                            // One-off initial discharge for the first cycle only. It sits before
                            // nextName is captured, so no back-jump can reach it.
                            stp = new SchStep(String.Format("{0}STEP", stepNo));

                            if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                            {
                                stp.Control.Type = eCtrlType.CCCV;
                                switch (tech.CycleList[i].DisCharging.ChargeType)
                                {
                                    case eChargeType.Amp:
                                        stp.Control.Option = eRefOption.Amps;
                                        break;
                                    case eChargeType.C_Rate:
                                        stp.Control.Option = eRefOption.C_Rate;
                                        break;
                                    case eChargeType.Power:
                                        stp.Control.Option = eRefOption.Power;
                                        break;
                                    case eChargeType.Load:
                                        stp.Control.Option = eRefOption.Load;
                                        break;
                                }

                                stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                                stp.Control.Value2 = tech.CycleList[i].DisCharging.LimitVolt;
                                stp.Control.Option3 = (byte)tech.CycleList[i].DisCharging.LimitType;
                                stp.Control.Value3 = (byte)tech.CycleList[i].DisCharging.LimitType == 0 ? tech.CycleList[i].DisCharging.LimitI : tech.CycleList[i].DisCharging.LimitC;
                            }
                            else
                            {
                                switch (tech.CycleList[i].DisCharging.ChargeType)
                                {
                                    case eChargeType.Amp:
                                        stp.Control.Type = eCtrlType.Current;
                                        break;
                                    case eChargeType.C_Rate:
                                        stp.Control.Type = eCtrlType.C_Rate;
                                        break;
                                    case eChargeType.Power:
                                        stp.Control.Type = eCtrlType.Power;
                                        break;
                                    case eChargeType.Load:
                                        stp.Control.Type = eCtrlType.Load;
                                        break;
                                }
                                stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                            }
                            stp.Control.IRange = 0;

                            // The loop moves to the rest step when one follows. Otherwise this
                            // step carries a Cycle loop with count 1, matching the charge-first
                            // initial step.
                            stp.Control.Loop.Type = tech.CycleList[i].DisCharging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                            stp.Control.Loop.Count = tech.CycleList[i].DisCharging.RestEnable ? 0 : 1;

                            if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                            {
                                cutoffcond = new CutOffConds(true);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                            {
                                cutoffcond = new CutOffConds(false);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                                cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                                cutoffcond.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            if (tech.CycleList[i].DisCharging.CutoffVEnable)
                            {
                                cutoffcond = new CutOffConds(false);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                                // Discharge voltage cutoff: ends the step when voltage drops below
                                // CutoffV.
                                cutoffcond.CutOff1.Condition = eCondition.LessThan;
                                cutoffcond.CutOff1.Value = tech.CycleList[i].DisCharging.CutoffV;
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            if (tech.CycleList[i].DisCharging.LimitCapEnable)
                            {
                                cutoffcond = new CutOffConds(false);
                                cutoffcond.TurnStep = "Next Step";
                                cutoffcond.CutOff1.Type = eCutoffType.Ah;
                                cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                                cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].DisCharging.LimitCap);
                                cutoffcond.And2 = false;
                                stp.CutOffCondsList.Add(cutoffcond);
                            }
                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;

                            // The rest after the initial discharge takes over the Cycle loop with
                            // count 1 and leads into the repeated charge.
                            if (tech.CycleList[i].DisCharging.RestEnable)
                            {
                                stp = new SchStep(String.Format("{0}STEP", stepNo));
                                stp.Control.Type = eCtrlType.Rest;
                                stp.Control.Loop.Type = eLoopType.Cycle;
                                stp.Control.Loop.Count = 1;

                                cutoffcond = new CutOffConds(false);
                                SetCutOffRest(cutoffcond, tech.CycleList[i].DisCharging.RestTime, "Next Step");
                                stp.CutOffCondsList.Add(cutoffcond);

                                SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                                sch.SchStepList.Add(stp);
                                stepNo++;
                            }
                        }

                        //충전
                        nextName = String.Format("{0}STEP", stepNo);
                        // nextName was set to this charge step's name just before it was created,
                        // so it becomes the target of this cycle's closing jump.
                        stp = new SchStep(nextName);
                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value2 = tech.CycleList[i].Charging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].Charging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].Charging.LimitType == 0 ? tech.CycleList[i].Charging.LimitMinusdV : tech.CycleList[i].Charging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                        }
                        stp.Control.Value = tech.CycleList[i].Charging.Value;
                        stp.Control.IRange = 0;

                        // The opening charge of the repeated pair never closes the cycle, so it
                        // uses a Next loop and its cutoffs go to "Next Step".
                        stp.Control.Loop.Type = eLoopType.Next;

                        nextStep = "Next Step";

                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].Charging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].Charging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }

                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // Rest after the opening charge. Its time cutoff goes to "Next Step",
                        // which leads to the closing discharge.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;

                            cutoffcond = new CutOffConds(false);
                            SetCutOffRest(cutoffcond, tech.CycleList[i].Charging.RestTime, "Next Step");
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }

                        //방전
                        stp = new SchStep(String.Format("{0}STEP", stepNo));
                        // The closing discharge of the cycle. It has a negated Value, as the
                        // discharge steps above do.
                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                            stp.Control.Value2 = tech.CycleList[i].DisCharging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].DisCharging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].DisCharging.LimitType == 0 ? tech.CycleList[i].DisCharging.LimitI : tech.CycleList[i].DisCharging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                        }
                        stp.Control.IRange = 0;

                        // Without a discharge rest, this step carries a Cycle loop with CycCnt.
                        // With one, it uses a Next loop with count 0 and defers to the rest.
                        stp.Control.Loop.Type = tech.CycleList[i].DisCharging.RestEnable ? eLoopType.Next :eLoopType.Cycle;   
                        stp.Control.Loop.Count = tech.CycleList[i].DisCharging.RestEnable ? 0 : tech.CycleList[i].CycCnt;   

                        // For example, with nextName "3STEP" and no discharge rest, every enabled
                        // cutoff of this step turns back to "3STEP", the cycle's opening charge.
                        nextStep = tech.CycleList[i].DisCharging.RestEnable ? "Next Step" : nextName;

                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.LessThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].DisCharging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].DisCharging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }

                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // The closing rest holds the Cycle loop with CycCnt and returns to
                        // nextName. This makes charge, rest, discharge and rest one repeated unit.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;


                            stp.Control.Loop.Type =  eLoopType.Cycle;
                            stp.Control.Loop.Count = tech.CycleList[i].CycCnt;


                            cutoffcond = new CutOffConds(false);
                            SetCutOffRest(cutoffcond, tech.CycleList[i].DisCharging.RestTime, nextName);
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region //Full-Cycle
                // Full-cycle layout: there are no one-off steps, and each cycle repeats FirstStep
                // direction then the opposite direction. This branch is charge first, then
                // discharge.
                if (tech.FirstStep == eFirstStep.Charging)
                {
                    // For example, with two cycles, no rests and no leading rest, cycle 0 gives
                    // "1STEP" charge and "2STEP" discharge turning to "1STEP". Cycle 1 gives
                    // "3STEP" charge and "4STEP" discharge turning to "3STEP".
                    for (int i = 0; i < tech.CycleList.Count; i++)
                    {
                        // Captured before the charge is created, so the cycle's closing step jumps
                        // back to this opening charge.
                        nextName = String.Format("{0}STEP", stepNo);
                        //충전1
                        stp = new SchStep(nextName);
                        // Opening charge. It gets the same CCCV or plain control mapping as the
                        // half-cycle charge steps.
                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value2 = tech.CycleList[i].Charging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].Charging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].Charging.LimitType == 0 ? tech.CycleList[i].Charging.LimitMinusdV : tech.CycleList[i].Charging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                        }
                        stp.Control.Value = tech.CycleList[i].Charging.Value;
                        stp.Control.IRange = 0;

                        // The opening step uses a Next loop because the closing discharge or its
                        // rest holds the Cycle loop.
                        stp.Control.Loop.Type = eLoopType.Next;

                        nextStep = "Next Step";

                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].Charging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].Charging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }

                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // Rest between charge and discharge. Its time cutoff goes to "Next Step",
                        // into the closing discharge.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;

                            cutoffcond = new CutOffConds(false);
                            SetCutOffRest(cutoffcond, tech.CycleList[i].Charging.RestTime, "Next Step");
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }

                        //방전1
                        stp = new SchStep(String.Format("{0}STEP", stepNo));

                        // Closing discharge of a full cycle, with its Value negated.
                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                            stp.Control.Value2 = tech.CycleList[i].DisCharging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].DisCharging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].DisCharging.LimitType == 0 ? tech.CycleList[i].DisCharging.LimitI : tech.CycleList[i].DisCharging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                        }
                        stp.Control.IRange = 0;

                        // Cycle loop with CycCnt here only when no discharge rest follows.
                        // Otherwise it uses a Next loop with count 0.
                        stp.Control.Loop.Type = tech.CycleList[i].DisCharging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        stp.Control.Loop.Count = tech.CycleList[i].DisCharging.RestEnable ? 0 :tech.CycleList[i].CycCnt;

                        // Without a following rest, the cutoffs of the closing discharge jump back
                        // to the charge named by nextName.
                        nextStep =tech.CycleList[i].DisCharging.RestEnable ? "Next Step" : nextName;

                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.LessThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].DisCharging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].DisCharging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // The closing rest carries the Cycle loop with CycCnt and its cutoff
                        // returns to nextName, the cycle's opening charge.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;
                            stp.Control.Loop.Type = eLoopType.Cycle;
                            stp.Control.Loop.Count = tech.CycleList[i].CycCnt;

                            cutoffcond = new CutOffConds(false);
                            // This is the only rest in this branch whose target is a step name
                            // rather than "Next Step".
                            SetCutOffRest(cutoffcond, tech.CycleList[i].DisCharging.RestTime, nextName);
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }
                    }
                }
                else if (tech.FirstStep == eFirstStep.DisCharging)
                {
                    // Full cycle, discharge first: each cycle is discharge, optional rest, charge
                    // and optional rest, and the charge side closes the cycle.
                    for (int i = 0; i < tech.CycleList.Count; i++)
                    {

                        // Names the opening discharge so the closing charge or its rest can return
                        // to it.
                        nextName = String.Format("{0}STEP", stepNo);
                        //방전1
                        stp = new SchStep(nextName);

                        // Opening discharge. Its negated Value and the LimitI/LimitC choice for
                        // Value3 match the other discharge steps.
                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                            stp.Control.Value2 = tech.CycleList[i].DisCharging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].DisCharging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].DisCharging.LimitType == 0 ? tech.CycleList[i].DisCharging.LimitI : tech.CycleList[i].DisCharging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].DisCharging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                            stp.Control.Value = tech.CycleList[i].DisCharging.Value * -1.0;
                        }
                        stp.Control.IRange = 0;

                        // The opening discharge always uses a Next loop in this layout, and its
                        // cutoffs go to "Next Step".
                        stp.Control.Loop.Type = eLoopType.Next;

                        nextStep = "Next Step";

                        if (tech.CycleList[i].DisCharging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.LessThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].DisCharging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].DisCharging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // Rest between discharge and charge. It uses a Next loop and goes to "Next
                        // Step".
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;
                            stp.Control.Loop.Type = eLoopType.Next;

                            cutoffcond = new CutOffConds(false);
                            SetCutOffRest(cutoffcond, tech.CycleList[i].DisCharging.RestTime, "Next Step");
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }

                        //충전1
                        stp = new SchStep(String.Format("{0}STEP", stepNo));
                        // Closing charge of a full discharge-first cycle.
                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            stp.Control.Type = eCtrlType.CCCV;
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Option = eRefOption.Amps;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Option = eRefOption.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Option = eRefOption.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Option = eRefOption.Load;
                                    break;
                            }

                            stp.Control.Value2 = tech.CycleList[i].Charging.LimitVolt;
                            stp.Control.Option3 = (byte)tech.CycleList[i].Charging.LimitType;
                            stp.Control.Value3 = (byte)tech.CycleList[i].Charging.LimitType == 0 ? tech.CycleList[i].Charging.LimitMinusdV : tech.CycleList[i].Charging.LimitC;
                        }
                        else
                        {
                            switch (tech.CycleList[i].Charging.ChargeType)
                            {
                                case eChargeType.Amp:
                                    stp.Control.Type = eCtrlType.Current;
                                    break;
                                case eChargeType.C_Rate:
                                    stp.Control.Type = eCtrlType.C_Rate;
                                    break;
                                case eChargeType.Power:
                                    stp.Control.Type = eCtrlType.Power;
                                    break;
                                case eChargeType.Load:
                                    stp.Control.Type = eCtrlType.Load;
                                    break;
                            }
                        }
                        stp.Control.Value = tech.CycleList[i].Charging.Value;
                        stp.Control.IRange = 0;

                        // Closing charge takes the Cycle loop with CycCnt only when no charge rest
                        // follows.
                        stp.Control.Loop.Type = tech.CycleList[i].Charging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        stp.Control.Loop.Count = tech.CycleList[i].Charging.RestEnable ? 0 : tech.CycleList[i].CycCnt;


                        // For example, with a leading rest, nextName is "2STEP". If there is no
                        // charge rest, this charge's cutoffs return to "2STEP".
                        nextStep = tech.CycleList[i].Charging.RestEnable ? "Next Step"  : nextName;

                        if (tech.CycleList[i].Charging.LimitVoltEnable)
                        {
                            cutoffcond = new CutOffConds(true);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepEnd;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.StepTime;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.CutoffVEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Voltage;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = tech.CycleList[i].Charging.CutoffV;
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cutoffcond = new CutOffConds(false);
                            cutoffcond.TurnStep = nextStep;
                            cutoffcond.CutOff1.Type = eCutoffType.Ah;
                            cutoffcond.CutOff1.Condition = eCondition.MoreThan;
                            cutoffcond.CutOff1.Value = Math.Abs(tech.CycleList[i].Charging.LimitCap);
                            cutoffcond.And2 = false;
                            stp.CutOffCondsList.Add(cutoffcond);
                        }

                        SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                        sch.SchStepList.Add(stp);
                        stepNo++;

                        // The closing rest holds the Cycle loop with the cycle's CycCnt.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            stp = new SchStep(String.Format("{0}STEP", stepNo));
                            stp.Control.Type = eCtrlType.Rest;
                            stp.Control.Loop.Type = eLoopType.Cycle;
                            stp.Control.Loop.Count = tech.CycleList[i].CycCnt;

                            cutoffcond = new CutOffConds(false);
                            // Sends control back to this cycle's opening discharge instead of
                            // moving on to the next cycle's steps.
                            SetCutOffRest(cutoffcond, tech.CycleList[i].Charging.RestTime, nextName);
                            stp.CutOffCondsList.Add(cutoffcond);

                            SetSampling(stp.SampCondList, tech.CycleList[i].SampCond);

                            sch.SchStepList.Add(stp);
                            stepNo++;
                        }
                    }
                }
                #endregion
            } // if (tech.HalfCycle)

            // Returns a new SchData holding only Mode and the generated steps. The step list is
            // empty if CycleList was empty and no leading rest was requested.
            return sch;
        }
    }
}
