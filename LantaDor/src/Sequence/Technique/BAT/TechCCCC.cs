/*
 * Turns a battery test technique into a flat list of numbered schedule steps in cycle mode. The
 * technique is described by a first-step direction, a half-cycle flag, an optional opening rest
 * and a list of cycle entries. ConvertToSchData walks the cycle entries in order and, for each
 * one, appends control steps and optional rest steps, naming them "1STEP", "2STEP" and so on from
 * one running counter. SetSampling and SetCutOffRest are shared helpers that fill the sampling
 * slots and the rest-time exit condition of the steps it builds. A loop is closed by giving the
 * last step of an entry a Cycle loop with the entry's CycCnt and pointing its exit conditions back
 * at the saved name of the entry's first looped step.
 */
using System;
using System.Collections.Generic;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    /// <summary>
    /// Serializable settings object read by ConvertToSchData. FirstStep and HalfCycle together
    /// choose which of four step layouts is produced: half or full cycle, each charging-first or
    /// discharging-first.
    /// </summary>
    [Serializable]
    public class TechCCCC
    {
        /// <summary>
        /// Byte-backed direction of the first control step, with Charging as 0 and DisCharging as
        /// 1.
        /// </summary>
        public enum eFirstStep : byte
        {
            Charging,
            DisCharging,
            /// <summary>
            /// Alias with the same underlying value as Charging, not a third direction, so the
            /// equality checks in ConvertToSchData treat it exactly like Charging.
            /// </summary>
            Charge = Charging
        }
        /// <summary>
        /// Compared only against Charging and DisCharging. A value cast from any other byte matches
        /// neither branch, so no cycle steps are added and the schedule holds at most the opening
        /// rest.
        /// </summary>
        public TechCCCC.eFirstStep FirstStep { get; set; }
        /// <summary>
        /// When true, entry 0 gets a one-time lead-in step in the FirstStep direction, and every
        /// entry then repeats an opposite-direction step followed by a FirstStep-direction step.
        /// When false, each entry starts with a FirstStep-direction step that is also its loop
        /// target.
        /// </summary>
        public bool HalfCycle { get; set; }
        /// <summary>
        /// RestEnable adds one rest step named "1STEP" ahead of everything else, and RestTime
        /// becomes its step-time exit limit. When it is set, every later step name shifts up by
        /// one.
        /// </summary>
        public bool RestEnable { get; set; }
        public TimeSpan RestTime { get; set; }
        /// <summary>
        /// Ordered cycle entries, each contributing its own block of steps and its own loop count
        /// CycCnt. Index 0 is read without a check for the opening rest's sampling, so the list
        /// must hold at least one entry when RestEnable is set; otherwise an empty list just yields
        /// no cycle steps.
        /// </summary>
        public List<BatCycle> CycleList { get; set; }

        /// <summary>
        /// Copies three sampling triggers from samp into fixed slots of list: slot 0 takes the Time
        /// trigger, slot 1 the DvDt trigger and slot 2 the DiDt trigger. The list must already hold
        /// at least three entries, since indexes 0 to 2 are used directly and a shorter list throws
        /// ArgumentOutOfRangeException. Entries past index 2 are left untouched, and each slot's
        /// condition is forced to MoreThan whatever samp holds.
        /// </summary>
        public static void SetSampling(List<SampCond> list, BatSampCond samp)
        {
            list[0].Enable = samp.TimeEnable;
            // Slot 0 gets only a TimeValue, while slots 1 and 2 each take a Value plus a DeltaT
            // window; slot 0's Value and DeltaT are not written here.
            list[0].Condition = eCondition.MoreThan;
            list[0].TimeValue = samp.Time;
            list[1].Enable = samp.DvDtEnable;
            list[1].Condition = eCondition.MoreThan;
            list[1].Value = samp.DvDtValue;
            list[1].DeltaT = samp.DvDtTime;
            list[2].Enable = samp.DiDtEnable;
            list[2].Condition = eCondition.MoreThan;
            list[2].Value = samp.DiDtValue;
            list[2].DeltaT = samp.DiDtTime;
        }

        /// <summary>
        /// Sets cutoffconds so its first condition fires once step time exceeds restTime and then
        /// turns to nextStep. The default "Next Step" falls through to the following step. Passing
        /// a step name such as "3STEP" makes the rest the end of a loop, which is how the
        /// cycle-closing rests return to the start of their block.
        /// </summary>
        public static void SetCutOffRest(CutOffConds cutoffconds, TimeSpan restTime, string nextStep = "Next Step")
        {
            cutoffconds.TurnStep = nextStep;
            cutoffconds.CutOff1.Type = eCutoffType.StepTime;
            cutoffconds.CutOff1.Condition = eCondition.MoreThan;
            cutoffconds.CutOff1.TimeValue = restTime;
            // Only TurnStep, CutOff1 and And2 are written; any other fields keep the values the
            // CutOffConds constructor gave them.
            cutoffconds.And2 = false;
        }
        /// <summary>
        /// Builds a new SchData from tech and only reads tech. Steps are appended strictly in
        /// execution order, and loop targets are names taken from the running counter. Inserting,
        /// removing or reordering a step therefore renames every later step and moves every jump
        /// target computed after it.
        /// </summary>
        public static SchData ConvertToSchData(TechCCCC tech)
        {
            SchData d = new SchData();
            // Cycle mode is set for every layout; the individual cycles are expressed through each
            // step's Loop fields and jump targets.
            d.Mode = eSchMode.Cycle;
            // Starts empty; the numbering in scnt matches positions in this list only because
            // steps are appended and never inserted.
            d.SchStepList = new List<SchStep>();

            #region "변수 선언"

            // st and cconds are reassigned to a new object before each use, so no two steps share
            // a step or condition object.
            SchStep st;
            CutOffConds cconds;
            // Next step number; it is incremented right after each step is added, so it always
            // equals the number the next step will get. With the opening rest enabled, the rest is
            // "1STEP" and the first control step is "2STEP".
            int scnt = 1;
            #endregion
            #region "Rest"
            // TechCCCC has no sampling settings of its own, so the opening rest takes
            // CycleList[0]'s; with an empty CycleList that index throws
            // ArgumentOutOfRangeException. No loop fields are set, so this rest just falls through
            // after RestTime.
            if (tech.RestEnable)
            {
                // The opening rest, when present, always takes the first name, "1STEP".
                st = new SchStep(string.Format("{0}STEP", scnt));
                st.Control.Type = eCtrlType.Rest;
                cconds = new CutOffConds(false);
                SetCutOffRest(cconds, tech.RestTime);
                st.CutOffCondsList.Add(cconds);
                SetSampling(st.SampCondList, tech.CycleList[0].SampCond);
                d.SchStepList.Add(st);
                scnt++;
            }
            #endregion
            #region "Half Cycle"
            // Half-cycle layout. For Charging first, one entry, no rests, CycCnt 5 and no opening
            // rest, the steps are: 1STEP charge (Cycle, count 1), 2STEP discharge (Next), 3STEP
            // charge (Cycle, count 5, exits jump to "2STEP").
            if (tech.HalfCycle)
            {
                // Charging-first half cycle: a lead-in charge, then for each entry discharge,
                // optional rest, charge and optional rest, looping back to that entry's discharge
                // step.
                if (tech.FirstStep == TechCCCC.eFirstStep.Charging)
                {
                    for (int i = 0; i < tech.CycleList.Count; ++i)
                    {
                        // Only entry 0 gets the lead-in charge and its optional rest, which use
                        // entry 0's Charging settings. Later entries go straight to their
                        // discharge/charge pair, so entry 0's block is one or two steps longer.
                        if (i == 0)
                        {
                            #region "First Charging"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            // Each ChargeType maps to the control type of the same name. A
                            // ChargeType outside these four leaves Control.Type as the SchStep
                            // constructor set it.
                            if (tech.CycleList[i].Charging.ChargeType == eChargeType.Current)
                            {
                                st.Control.Type = eCtrlType.Current;
                            }
                            else if (tech.CycleList[i].Charging.ChargeType == eChargeType.C_Rate)
                            {
                                st.Control.Type = eCtrlType.C_Rate;
                            }
                            else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Power)
                            {
                                st.Control.Type = eCtrlType.Power;
                            }
                            else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Load)
                            {
                                st.Control.Type = eCtrlType.Load;
                            }
                            // Charging values pass through unchanged, while discharge steps negate
                            // theirs. A setting of 1.5 therefore gives +1.5 on a charge step and
                            // -1.5 on a discharge step.
                            st.Control.Value = tech.CycleList[i].Charging.Value;
                            // IRange is fixed at 0 on every control step built in this method.
                            st.Control.IRange = 0;
                            // The lead-in is a one-pass cycle. With no charge rest after it, this
                            // step closes that cycle itself (Cycle, count 1). With a rest, it
                            // passes on (Next, count 0) and the following rest closes the cycle
                            // with count 1.
                            st.Control.Loop.Type = tech.CycleList[i].Charging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                            st.Control.Loop.Count = tech.CycleList[i].Charging.RestEnable ? 0 : 1;
                            #endregion
                            #region "CutOff"
                            // Exit conditions are added in a fixed order: step time (optional),
                            // voltage (always), Ah (optional), then MinusdV and Temp, which only
                            // charge steps get. Each is its own CutOffConds entry, and every
                            // lead-in exit goes to "Next Step".
                            if (tech.CycleList[i].Charging.LimitTimeEnable)
                            {
                                cconds = new CutOffConds(false);
                                cconds.TurnStep = "Next Step";
                                cconds.CutOff1.Type = eCutoffType.StepTime;
                                cconds.CutOff1.Condition = eCondition.MoreThan;
                                cconds.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                                cconds.And2 = false;
                                st.CutOffCondsList.Add(cconds);
                            }
                            // Added unconditionally, so every charge step has a voltage exit that
                            // fires once voltage exceeds LimitVolt.
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Voltage;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitVolt;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);

                            if (tech.CycleList[i].Charging.LimitCapEnable)
                            {
                                cconds = new CutOffConds(false);
                                cconds.TurnStep = "Next Step";
                                cconds.CutOff1.Type = eCutoffType.Ah;
                                cconds.CutOff1.Condition = eCondition.MoreThan;
                                // Forced non-negative for charging: LimitCap 2.5 stays 2.5 and
                                // -2.5 becomes 2.5, and the limit is compared with MoreThan.
                                cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitCap >= 0 ? tech.CycleList[i].Charging.LimitCap : tech.CycleList[i].Charging.LimitCap * -1;
                                cconds.And2 = false;
                                st.CutOffCondsList.Add(cconds);
                            }
                            // MinusdV and Temp exits are built only from the Charging settings; no
                            // discharge step in this method receives them.
                            if (tech.CycleList[i].Charging.LimitMinusdVEnable)
                            {
                                cconds = new CutOffConds(false);
                                cconds.TurnStep = "Next Step";
                                cconds.CutOff1.Type = eCutoffType.MinusdV;
                                cconds.CutOff1.Condition = eCondition.MoreThan;
                                cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitMinusdV;
                                cconds.And2 = false;
                                st.CutOffCondsList.Add(cconds);
                            }
                            if (tech.CycleList[i].Charging.LimitTempEnable)
                            {
                                cconds = new CutOffConds(false);
                                cconds.TurnStep = "Next Step";
                                cconds.CutOff1.Type = eCutoffType.Temp;
                                cconds.CutOff1.Condition = eCondition.MoreThan;
                                cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitTemp;
                                cconds.And2 = false;
                                st.CutOffCondsList.Add(cconds);
                            }
                            #endregion
                            // Sampling is attached after the exit conditions, and each step uses
                            // the sampling of the entry it belongs to.
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);           // Sampling 추가
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                            #region "First Charging Rest"
                            // The rest after the lead-in charge takes the charge's RestEnable and
                            // RestTime, not the discharge's. It closes the one-pass cycle with
                            // Cycle, count 1.
                            if (tech.CycleList[i].Charging.RestEnable)
                            {
                                st = new SchStep(string.Format("{0}STEP", scnt));
                                #region "Control"
                                st.Control.Type = eCtrlType.Rest;
                                st.Control.Loop.Type = eLoopType.Cycle;
                                st.Control.Loop.Count = 1;
                                #endregion
                                #region "CutOff"
                                cconds = new CutOffConds(false);
                                // Default target, so after Charging.RestTime it falls through to
                                // the entry's first discharge.
                                SetCutOffRest(cconds, tech.CycleList[i].Charging.RestTime);
                                st.CutOffCondsList.Add(cconds);
                                #endregion
                                SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                                d.SchStepList.Add(st);
                                scnt++;
                            }
                            #endregion
                        }
                        // Names the discharge step about to be built. It is captured before scnt
                        // advances so that this entry's closing charge or rest can jump back to
                        // it. With no opening rest and no lead-in rest, entry 0 gives "2STEP".
                        string strStep = string.Format("{0}STEP", scnt);
                        #region "DisCharging"
                        st = new SchStep(strStep);
                        #region "Control"
                        if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        // Discharge value is negated: DisCharging.Value 2 becomes -2.
                        st.Control.Value = tech.CycleList[i].DisCharging.Value * -1;
                        st.Control.IRange = 0;
                        // In this layout the discharge step always passes on, and the loop end
                        // sits on the charge side.
                        st.Control.Loop.Type = eLoopType.Next;
                        #endregion

                        // Every discharge exit here goes to "Next Step". The variable is
                        // reassigned before the charge step, where it can become strStep.
                        string cStep = "Next Step";
                        #region "CutOff"
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = cStep;
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        // Discharge voltage exit uses LessThan, so the step ends once voltage
                        // drops below LimitVolt.
                        cconds.CutOff1.Condition = eCondition.LessThan;
                        cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.LessThan;
                            // Forced non-positive for discharge and compared with LessThan:
                            // LimitCap 2.5 and -2.5 both give -2.5, matching the sign of the
                            // negated discharge value.
                            cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitCap < 0 ? tech.CycleList[i].DisCharging.LimitCap : tech.CycleList[i].DisCharging.LimitCap * -1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion
                        // The rest after the discharge sets no loop fields, so it keeps the Loop
                        // values SchStep starts with.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            #region "Rest Step"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            // Uses DisCharging.RestTime and the default "Next Step" target, so the
                            // entry continues to its charge.
                            SetCutOffRest(cconds, tech.CycleList[i].DisCharging.RestTime);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);

                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                        #region "Charging"
                        // This closing charge of the pair carries the entry's CycCnt loop unless a
                        // charge rest follows it.
                        st = new SchStep(string.Format("{0}STEP", scnt));
                        #region "Control"
                        if (tech.CycleList[i].Charging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        st.Control.Value = tech.CycleList[i].Charging.Value;
                        st.Control.IRange = 0;
                        // With a charge rest following, this step passes on (Next, count 0) and
                        // the rest closes the loop. Otherwise this step closes it with Cycle and
                        // CycCnt; for CycCnt 5 and no rest that is Cycle, count 5.
                        st.Control.Loop.Type = tech.CycleList[i].Charging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        st.Control.Loop.Count = tech.CycleList[i].Charging.RestEnable ? 0 : tech.CycleList[i].CycCnt;
                        #endregion

                        // Without a following rest, every charge exit jumps straight back to the
                        // discharge step named strStep. With a rest, the exits fall through and
                        // the rest does the jump.
                        cStep = tech.CycleList[i].Charging.RestEnable ? "Next Step" : strStep;
                        #region "CutOff"
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = cStep;
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.MoreThan;
                        cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            // Same sign rule as the lead-in: a negative LimitCap is flipped to
                            // positive before the MoreThan comparison.
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitCap >= 0 ? tech.CycleList[i].Charging.LimitCap : tech.CycleList[i].Charging.LimitCap * -1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitMinusdVEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.MinusdV;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitMinusdV;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitTempEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Temp;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitTemp;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);           // Sampling 추가
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion
                        // This closing rest carries the Cycle loop with CycCnt and waits
                        // Charging.RestTime before jumping.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            #region "Rest"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            st.Control.Loop.Type = eLoopType.Cycle;
                            st.Control.Loop.Count = tech.CycleList[i].CycCnt;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            // Passing strStep as the target makes the rest return to this entry's
                            // discharge step instead of falling through.
                            SetCutOffRest(cconds, tech.CycleList[i].Charging.RestTime, strStep);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                    }
                }
                else if (tech.FirstStep == TechCCCC.eFirstStep.DisCharging)
                {
                    for (int i = 0; i < tech.CycleList.Count; ++i)
                    {
                        // Only entry 0 gets the lead-in discharge and its optional rest, both
                        // built from entry 0's DisCharging settings.
                        if (i == 0)
                        {
                            #region "First DisCharging"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Current)
                            {
                                st.Control.Type = eCtrlType.Current;
                            }
                            else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.C_Rate)
                            {
                                st.Control.Type = eCtrlType.C_Rate;
                            }
                            else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Power)
                            {
                                st.Control.Type = eCtrlType.Power;
                            }
                            else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Load)
                            {
                                st.Control.Type = eCtrlType.Load;
                            }
                            // The lead-in discharge value is negated like every other discharge
                            // value.
                            st.Control.Value = tech.CycleList[i].DisCharging.Value*-1;
                            st.Control.IRange = 0;
                            // One-pass lead-in cycle: Cycle, count 1 on this discharge when no
                            // rest follows; otherwise Next, count 0, and the following rest closes
                            // the cycle.
                            st.Control.Loop.Type = tech.CycleList[i].DisCharging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                            st.Control.Loop.Count = tech.CycleList[i].DisCharging.RestEnable ? 0 : 1;
                            #endregion
                            #region "CutOff"
                            // All lead-in discharge exits go to "Next Step", and the step gets no
                            // MinusdV or Temp conditions.
                            if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                            {
                                cconds = new CutOffConds(false);
                                cconds.TurnStep = "Next Step";
                                cconds.CutOff1.Type = eCutoffType.StepTime;
                                cconds.CutOff1.Condition = eCondition.MoreThan;
                                cconds.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                                cconds.And2 = false;
                                st.CutOffCondsList.Add(cconds);
                            }
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Voltage;
                            cconds.CutOff1.Condition = eCondition.LessThan;
                            cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitVolt;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                            if (tech.CycleList[i].DisCharging.LimitCapEnable)
                            {
                                cconds = new CutOffConds(false);
                                cconds.TurnStep = "Next Step";
                                cconds.CutOff1.Type = eCutoffType.Ah;
                                cconds.CutOff1.Condition = eCondition.LessThan;
                                // Discharge Ah limit kept at zero or below: 3 becomes -3 and -3
                                // stays -3.
                                cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitCap < 0 ? tech.CycleList[i].DisCharging.LimitCap : tech.CycleList[i].DisCharging.LimitCap * -1;
                                cconds.And2 = false;
                                st.CutOffCondsList.Add(cconds);
                            }
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                            #region "First Discharging Rest"
                            // The rest after the lead-in discharge closes the one-pass cycle with
                            // Cycle, count 1, using DisCharging.RestTime and falling through
                            // afterwards.
                            if (tech.CycleList[i].DisCharging.RestEnable)
                            {
                                st = new SchStep(string.Format("{0}STEP", scnt));
                                #region "Control"
                                st.Control.Type = eCtrlType.Rest;
                                st.Control.Loop.Type = eLoopType.Cycle;
                                st.Control.Loop.Count = 1;
                                #endregion
                                #region "CutOff"
                                cconds = new CutOffConds(false);
                                SetCutOffRest(cconds, tech.CycleList[i].DisCharging.RestTime);
                                st.CutOffCondsList.Add(cconds);
                                #endregion
                                SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                                d.SchStepList.Add(st);
                                scnt++;
                            }
                            #endregion
                        }
                        // Names the charge step that opens each repeating pair in this branch;
                        // closing jumps return here, never to the lead-in.
                        string strStep = string.Format("{0}STEP", scnt);
                        #region "Chargign"
                        st = new SchStep(strStep);
                        #region "Control"
                        if (tech.CycleList[i].Charging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        st.Control.Value = tech.CycleList[i].Charging.Value;
                        st.Control.IRange = 0;
                        // The charge in this branch always passes on with Next, because the loop
                        // end is on the discharge side.
                        st.Control.Loop.Type = eLoopType.Next;
                        #endregion
                        #region "CutOff"
                        // This charge opens the pair, so all of its exits, including MinusdV and
                        // Temp, go to "Next Step"; only the closing step's exits use strStep.
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = "Next Step";
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.MoreThan;
                        cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitCap >= 0 ? tech.CycleList[i].Charging.LimitCap : tech.CycleList[i].Charging.LimitCap*-1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitMinusdVEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.MinusdV;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitMinusdV;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitTempEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Temp;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitTemp;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);           // Sampling 추가
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion
                        // The rest after the charge leaves loop fields unset and falls through
                        // after Charging.RestTime.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            #region "Rest Step"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            SetCutOffRest(cconds, tech.CycleList[i].Charging.RestTime);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                        #region "DisCharging"
                        st = new SchStep(string.Format("{0}STEP", scnt));
                        #region "Control"
                        if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        // Closing discharge: Cycle with CycCnt when no discharge rest follows;
                        // otherwise Next with count 0, and the rest carries the loop.
                        st.Control.Value = tech.CycleList[i].DisCharging.Value * -1;
                        st.Control.IRange = 0;
                        st.Control.Loop.Type = tech.CycleList[i].DisCharging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        st.Control.Loop.Count = tech.CycleList[i].DisCharging.RestEnable ? 0 : tech.CycleList[i].CycCnt;
                        #endregion

                        // Jump target for all closing-discharge exits: strStep when this discharge
                        // ends the loop, otherwise "Next Step" so the rest runs first. With no
                        // opening rest and no rests at all, entry 0 gives 1STEP lead-in discharge,
                        // 2STEP charge, and 3STEP discharge with exits to "2STEP".
                        string cStep = tech.CycleList[i].DisCharging.RestEnable ? "Next Step" : strStep;
                        #region "CutOff"
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = cStep;
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.LessThan;
                        cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.LessThan;
                            cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitCap < 0 ? tech.CycleList[i].DisCharging.LimitCap : tech.CycleList[i].DisCharging.LimitCap * -1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion
                        // The closing rest takes the Cycle loop with CycCnt and jumps back to
                        // strStep after DisCharging.RestTime.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            #region "Rest"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            st.Control.Loop.Type = eLoopType.Cycle;
                            st.Control.Loop.Count = tech.CycleList[i].CycCnt;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            SetCutOffRest(cconds, tech.CycleList[i].DisCharging.RestTime, strStep);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                    }
                }
            }
            #endregion
            #region "Full Step"
            else
            {
                #region "Charging First"
                // Full layout, with no lead-in: each entry's first step is also its loop target,
                // so each entry forms its own repeated pair. For Charging first, RestEnable false,
                // one entry, both rests on and CycCnt 3, the steps are: 1STEP charge, 2STEP rest,
                // 3STEP discharge (Next), 4STEP rest (Cycle, count 3, jumps to "1STEP").
                if (tech.FirstStep == eFirstStep.Charging)
                {
                    for (int i = 0; i < tech.CycleList.Count; ++i)
                    {
                        // Captured before the charge step is built, so it names that step. Each
                        // entry captures a new name, so a loop never jumps across entries; with
                        // two entries and no rests, entry 1's strStep is "3STEP".
                        string strStep = string.Format("{0}STEP", scnt);
                        #region "Control"
                        st = new SchStep(strStep);
                        if (tech.CycleList[i].Charging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        st.Control.Value = tech.CycleList[i].Charging.Value;
                        st.Control.IRange = 0;
                        // The opening charge always passes on; in this branch the loop end is on
                        // the discharge side.
                        st.Control.Loop.Type = eLoopType.Next;
                        #endregion
                        #region "CutOff"
                        // This charge opens the block, so every one of its exits falls through to
                        // "Next Step".
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = "Next Step";
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.MoreThan;
                        cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitCap >= 0 ? tech.CycleList[i].Charging.LimitCap : tech.CycleList[i].Charging.LimitCap*-1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitMinusdVEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.MinusdV;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitMinusdV;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitTempEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Temp;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitTemp;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                        d.SchStepList.Add(st);
                        scnt++;

                        // The rest after the opening charge falls through after Charging.RestTime
                        // and leaves the Loop fields as SchStep set them.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            #region "Rest"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            SetCutOffRest(cconds, tech.CycleList[i].Charging.RestTime);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                        #region "DisCharging"
                        st = new SchStep(string.Format("{0}STEP", scnt));
                        #region "Control"
                        if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        st.Control.Value = tech.CycleList[i].DisCharging.Value * -1;
                        st.Control.IRange = 0;
                        // The discharge closes the loop directly only when no discharge rest
                        // follows; CycCnt 3 with no rest gives Cycle, count 3 on this step.
                        st.Control.Loop.Type = tech.CycleList[i].DisCharging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        st.Control.Loop.Count = tech.CycleList[i].DisCharging.RestEnable ? 0 : tech.CycleList[i].CycCnt;
                        #endregion

                        // Exit target: strStep when this discharge is the loop end, otherwise
                        // "Next Step" so the following rest runs first.
                        string cStep = tech.CycleList[i].DisCharging.RestEnable ? "Next Step" : strStep;
                        #region "CutOff"
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = cStep;
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.LessThan;
                        cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.LessThan;
                            // Discharge Ah exit kept at zero or below, compared with LessThan.
                            cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitCap < 0 ? tech.CycleList[i].DisCharging.LimitCap : tech.CycleList[i].DisCharging.LimitCap * -1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion

                        // Closing rest for the charging-first full block: Cycle with CycCnt, plus
                        // a step-time exit that jumps back to the opening charge.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            #region "Rest"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            st.Control.Loop.Type = eLoopType.Cycle;
                            st.Control.Loop.Count = tech.CycleList[i].CycCnt;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            SetCutOffRest(cconds, tech.CycleList[i].DisCharging.RestTime, strStep);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                    }
                }
                #endregion
                #region "DisChargign First"
                else if (tech.FirstStep == eFirstStep.DisCharging)
                {
                    // Discharging-first full layout: each entry runs discharge, optional rest,
                    // charge and optional rest, then loops back to its own discharge step.
                    for (int i = 0; i < tech.CycleList.Count; ++i)
                    {
                        // Names this entry's opening discharge step, which is the target of the
                        // entry's closing jump.
                        string strStep = string.Format("{0}STEP", scnt);
                        #region "DisCharging"
                        st = new SchStep(strStep);
                        #region "Control"
                        if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].DisCharging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        // Opening discharge: value negated and loop fixed to Next, so this step
                        // never ends the cycle.
                        st.Control.Value = tech.CycleList[i].DisCharging.Value * -1;
                        st.Control.IRange = 0;
                        st.Control.Loop.Type = eLoopType.Next;
                        #endregion
                        #region "CutOff"
                        // Every exit of the opening discharge falls through to "Next Step".
                        if (tech.CycleList[i].DisCharging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].DisCharging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = "Next Step";
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.LessThan;
                        cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].DisCharging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = "Next Step";
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.LessThan;
                            cconds.CutOff1.Value = tech.CycleList[i].DisCharging.LimitCap < 0 ? tech.CycleList[i].DisCharging.LimitCap : tech.CycleList[i].DisCharging.LimitCap * -1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion

                        // The rest after the opening discharge leaves the Loop fields unset and
                        // continues to the charge after DisCharging.RestTime.
                        if (tech.CycleList[i].DisCharging.RestEnable)
                        {
                            #region "Rest"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            SetCutOffRest(cconds, tech.CycleList[i].DisCharging.RestTime);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                        #region "Charging"
                        st = new SchStep(string.Format("{0}STEP", scnt));
                        #region "Control"
                        if (tech.CycleList[i].Charging.ChargeType == eChargeType.Current)
                        {
                            st.Control.Type = eCtrlType.Current;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.C_Rate)
                        {
                            st.Control.Type = eCtrlType.C_Rate;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Power)
                        {
                            st.Control.Type = eCtrlType.Power;
                        }
                        else if (tech.CycleList[i].Charging.ChargeType == eChargeType.Load)
                        {
                            st.Control.Type = eCtrlType.Load;
                        }
                        st.Control.Value = tech.CycleList[i].Charging.Value;
                        st.Control.IRange = 0;
                        // The charge closes the loop itself (Cycle, CycCnt) only when no charge
                        // rest follows; otherwise it passes on with count 0.
                        st.Control.Loop.Type = tech.CycleList[i].Charging.RestEnable ? eLoopType.Next : eLoopType.Cycle;
                        st.Control.Loop.Count = tech.CycleList[i].Charging.RestEnable ? 0 : tech.CycleList[i].CycCnt;
                        #endregion
                        // strStep when the charge ends the loop, "Next Step" when a rest follows.
                        // With RestEnable true and no per-entry rests: 1STEP opening rest, 2STEP
                        // discharge, 3STEP charge with exits to "2STEP".
                        string cStep = tech.CycleList[i].Charging.RestEnable ? "Next Step" : strStep;
                        #region "CutOff"
                        if (tech.CycleList[i].Charging.LimitTimeEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.StepTime;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.TimeValue = tech.CycleList[i].Charging.LimitTime;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        cconds = new CutOffConds(false);
                        cconds.TurnStep = cStep;
                        cconds.CutOff1.Type = eCutoffType.Voltage;
                        cconds.CutOff1.Condition = eCondition.MoreThan;
                        cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitVolt;
                        cconds.And2 = false;
                        st.CutOffCondsList.Add(cconds);
                        if (tech.CycleList[i].Charging.LimitCapEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Ah;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitCap >= 0 ? tech.CycleList[i].Charging.LimitCap : tech.CycleList[i].Charging.LimitCap * -1;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        // MinusdV and Temp exits also take cStep, so any of them can end an
                        // iteration and jump back to the discharge.
                        if (tech.CycleList[i].Charging.LimitMinusdVEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.MinusdV;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitMinusdV;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        if (tech.CycleList[i].Charging.LimitTempEnable)
                        {
                            cconds = new CutOffConds(false);
                            cconds.TurnStep = cStep;
                            cconds.CutOff1.Type = eCutoffType.Temp;
                            cconds.CutOff1.Condition = eCondition.MoreThan;
                            cconds.CutOff1.Value = tech.CycleList[i].Charging.LimitTemp;
                            cconds.And2 = false;
                            st.CutOffCondsList.Add(cconds);
                        }
                        #endregion
                        SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                        d.SchStepList.Add(st);
                        scnt++;
                        #endregion

                        // Closing rest: Cycle with CycCnt, jumping back to the entry's discharge
                        // after Charging.RestTime.
                        if (tech.CycleList[i].Charging.RestEnable)
                        {
                            #region "Rest"
                            st = new SchStep(string.Format("{0}STEP", scnt));
                            #region "Control"
                            st.Control.Type = eCtrlType.Rest;
                            st.Control.Loop.Type = eLoopType.Cycle;
                            st.Control.Loop.Count = tech.CycleList[i].CycCnt;
                            #endregion
                            #region "CutOff"
                            cconds = new CutOffConds(false);
                            SetCutOffRest(cconds, tech.CycleList[i].Charging.RestTime, strStep);
                            st.CutOffCondsList.Add(cconds);
                            #endregion
                            SetSampling(st.SampCondList, tech.CycleList[i].SampCond);
                            d.SchStepList.Add(st);
                            scnt++;
                            #endregion
                        }
                    }
                }
                #endregion
            }
            #endregion
            // The steps are in execution order. With an empty CycleList the result holds only the
            // opening rest, or no steps at all.
            return d;
        }
    }
}
