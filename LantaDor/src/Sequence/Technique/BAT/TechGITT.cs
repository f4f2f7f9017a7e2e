/*
 * Turns intermittent titration settings into a cycle-mode schedule of alternating current pulses
 * and rests. A pulse from GenChgDischgStep moves to its rest after Interval, and that rest from
 * GenRestStep jumps back by name to the pulse. The pair therefore repeats until a voltage-limit
 * cutoff sends control elsewhere. ConvertToSchData chains pairs of opposite direction by rewriting
 * the first cutoff of each step after creation. For more than two segments it adds a zero-length
 * rest step that carries the cycle count and jumps back to the first pulse.
 */
using System;
using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class TechGITT
    {
        /// <summary>
        /// Charging gives a positive setpoint and a rising-voltage limit; DisCharging gives a
        /// negated setpoint and a falling-voltage limit. The other names are aliases of these two.
        /// </summary>
        public enum eControlStep : byte { Charging, DisCharging, Charge = Charging, Constant_Charge = Charging, Constant_Discharge = DisCharging }
        /// <summary>
        /// I, Id, Is and CRate take the values 0 to 3 and choose the control type. OCV (4) and
        /// NoReset_CP (5), like any unlisted value, fall to the plain Current control in
        /// GenChgDischgStep.
        /// </summary>
        public enum eIOption : byte { I, Id, Is, CRate, Current = I, CP = I, CR = CRate, OCV = 4, NoReset_CP = 5 }
        public enum eRestLimitType : byte { Time, dVdt }
        /// <summary>
        /// Labels follow the eRestLimitType order: index 0 for Time, 1 for dVdt.
        /// </summary>
        public static string[] RestLimitTypeStrings = new string[] { "Time", "|dV/dt|" };

        public eControlStep FirstStep { get; set; }
        public double Current { get; set; }
        /// <summary>
        /// Used as the setpoint only when IOption is CRate; every other option uses Current.
        /// </summary>
        public double CRate { get; set; }
        public eIOption IOption { get; set; }
        public TimeSpan Interval { get; set; }
        public eRestLimitType RestLimitType { get; set; }
        public TimeSpan RestLimitTime { get; set; }
        /// <summary>
        /// Passed through Math.Abs, so the sign entered does not change the threshold.
        /// </summary>
        public double RestLimitDeltaV { get; set; }
        public TimeSpan RestLimitDeltaT { get; set; }
        public double ChargeLimit { get; set; }
        public double DischargeLimit { get; set; }
        public TimeSpan SamplePeriod { get; set; }
        public int Segment { get; set; }
        public int IRangeIndex { get; set; }

        /// <summary>
        /// A Segment of zero or below returns an empty step list. Segment 1 gives one pulse/rest
        /// pair whose voltage limit ends the schedule.
        /// </summary>
        public static SchData ConvertToSchData(TechGITT techgitt)
        {
            SchData tempsch = new SchData();
            tempsch.Mode = eSchMode.Cycle;
            tempsch.SchStepList = new System.Collections.Generic.List<SchStep>();
            int i = 1;
            eControlStep firstStep = techgitt.FirstStep;

            if (techgitt.Segment == 1)
            {
                SchStep tempstep1 = GenChgDischgStep(i++, firstStep, techgitt, "End", "Next Step");
                tempsch.SchStepList.Add(tempstep1);
                // The rest's time cutoff jumps back to the pulse by name. i is not incremented
                // because no step follows.
                tempsch.SchStepList.Add(GenRestStep(i, firstStep, techgitt, "End", tempstep1.Name, eLoopType.Next, 0));
            }
            else if (techgitt.Segment == 2)
            {
                SchStep tempstep1 = GenChgDischgStep(i++, firstStep, techgitt, "End", "Next Step");
                SchStep tempstep2 = GenRestStep(i++, firstStep, techgitt, "End", tempstep1.Name, eLoopType.Next, 0);
                tempsch.SchStepList.Add(tempstep1);
                tempsch.SchStepList.Add(tempstep2);
                // Flip direction so the second pair runs the opposite way.
                firstStep = firstStep == eControlStep.Charging ? eControlStep.DisCharging : eControlStep.Charging;
                SchStep tempstep3 = GenChgDischgStep(i++, firstStep, techgitt, "End", "Next Step");
                tempsch.SchStepList.Add(tempstep3);
                tempsch.SchStepList.Add(GenRestStep(i++, firstStep, techgitt, "End", tempstep3.Name, eLoopType.Next, 0));
                // Retargets index 0, the voltage-limit cutoff, of the first pair so that reaching
                // the limit starts the opposite pair. This relies on both builders adding the
                // limit cutoff first.
                tempstep1.CutOffCondsList[0].TurnStep = tempstep3.Name;
                tempstep2.CutOffCondsList[0].TurnStep = tempstep3.Name;
            }
            else if (techgitt.Segment > 2)
            {
                SchStep tempstep1 = GenChgDischgStep(i++, firstStep, techgitt, "End", "Next Step");
                SchStep tempstep2 = GenRestStep(i++, firstStep, techgitt, "End", tempstep1.Name, eLoopType.Next, 0);
                tempsch.SchStepList.Add(tempstep1);
                tempsch.SchStepList.Add(tempstep2);
                firstStep = firstStep == eControlStep.Charging ? eControlStep.DisCharging : eControlStep.Charging;
                SchStep tempstep3 = GenChgDischgStep(i++, firstStep, techgitt, "End", "Next Step");
                SchStep tempstep4 = GenRestStep(i++, firstStep, techgitt, "End", tempstep3.Name, eLoopType.Next, 0);
                tempsch.SchStepList.Add(tempstep3);
                tempsch.SchStepList.Add(tempstep4);
                tempstep1.CutOffCondsList[0].TurnStep = tempstep3.Name;
                tempstep2.CutOffCondsList[0].TurnStep = tempstep3.Name;

                // The second pair's limit cutoffs are retargeted to a zero-length rest that jumps
                // back to the first pulse. Even counts give it a cycle count of Segment / 2, for
                // example 2 for Segment 4.
                if (techgitt.Segment % 2 == 0)
                {
                    SchStep tempstep5 = GenNullRestStep(i++, tempstep1.Name, techgitt.Segment / 2);
                    tempstep3.CutOffCondsList[0].TurnStep = tempstep5.Name;
                    tempstep4.CutOffCondsList[0].TurnStep = tempstep5.Name;
                    tempsch.SchStepList.Add(tempstep5);
                }
                else if (techgitt.Segment % 2 == 1)
                {
                    // Odd counts use (Segment - 1) / 2, for example 2 for Segment 5. A further
                    // pair in the starting direction is then appended after the cycle step; its
                    // limit ends the schedule and its rest returns to its own pulse.
                    SchStep tempstep5 = GenNullRestStep(i++, tempstep1.Name, (techgitt.Segment - 1) / 2);
                    tempstep3.CutOffCondsList[0].TurnStep = tempstep5.Name;
                    tempstep4.CutOffCondsList[0].TurnStep = tempstep5.Name;
                    tempsch.SchStepList.Add(tempstep5);
                    firstStep = firstStep == eControlStep.Charging ? eControlStep.DisCharging : eControlStep.Charging;
                    SchStep tempstep6 = GenChgDischgStep(i++, firstStep, techgitt, "End", "Next Step");
                    SchStep tempstep7 = GenRestStep(i++, firstStep, techgitt, "End", tempstep6.Name, eLoopType.Next, 0);
                    tempsch.SchStepList.Add(tempstep6);
                    tempsch.SchStepList.Add(tempstep7);
                }
            }

            return tempsch;
        }

        /// <summary>
        /// The switch picks both the control type and the source value, and the sign comes from the
        /// direction. For example, Current 0.5 while discharging gives Value -0.5, and CRate 1
        /// while charging gives 1.
        /// </summary>
        private static SchStep GenChgDischgStep(int stepNo, eControlStep currStep, TechGITT techgitt, string lmtTurnStep, string itvTurnStep)
        {
            eCtrlType ctrltype;
            double current;

            switch (techgitt.IOption)
            {
                case eIOption.I:
                    ctrltype = eCtrlType.Current;
                    current = currStep == eControlStep.Charging ? techgitt.Current : techgitt.Current * -1;
                    break;

                case eIOption.CRate:
                    ctrltype = eCtrlType.C_Rate;
                    current = currStep == eControlStep.Charging ? techgitt.CRate : techgitt.CRate * -1;
                    break;

                case eIOption.Id:
                    ctrltype = eCtrlType.I_Density;
                    current = currStep == eControlStep.Charging ? techgitt.Current : techgitt.Current * -1;
                    break;

                case eIOption.Is:
                    ctrltype = eCtrlType.Specific_I;
                    current = currStep == eControlStep.Charging ? techgitt.Current : techgitt.Current * -1;
                    break;

                default:
                    ctrltype = eCtrlType.Current;
                    current = currStep == eControlStep.Charging ? techgitt.Current : techgitt.Current * -1;
                    break;
            }

            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = ctrltype;
            tempstep.Control.Value = current;
            tempstep.Control.IRange = techgitt.IRangeIndex;

            #region CutOff Conditions
            // Must stay the first cutoff, because ConvertToSchData rewrites
            // CutOffCondsList[0].TurnStep to chain pairs.
            CutOffConds tempcut = new CutOffConds(false);
            tempcut.And2 = false;
            tempcut.TurnStep = lmtTurnStep;
            tempcut.CutOff1.Type = eCutoffType.Voltage;
            tempcut.CutOff1.Condition = currStep == eControlStep.Charging ? eCondition.MoreThan : eCondition.LessThan;
            // Charging stops above ChargeLimit; discharging stops below DischargeLimit.
            tempcut.CutOff1.Value = currStep == eControlStep.Charging ? techgitt.ChargeLimit : techgitt.DischargeLimit;
            tempstep.CutOffCondsList.Add(tempcut);

            // Pulse length: after Interval the step moves to itvTurnStep, which every caller sets
            // to "Next Step", the rest that follows.
            tempcut = new CutOffConds(false);
            tempcut.And2 = false;
            tempcut.TurnStep = itvTurnStep;
            tempcut.CutOff1.Type = eCutoffType.StepTime;
            tempcut.CutOff1.Condition = eCondition.MoreThan;
            tempcut.CutOff1.TimeValue = techgitt.Interval;
            tempstep.CutOffCondsList.Add(tempcut);
            #endregion

            #region Sampling Condition
            tempstep.SampCondList[0].Enable = true;
            tempstep.SampCondList[0].Type = eSampType.Time;
            tempstep.SampCondList[0].TimeValue = techgitt.SamplePeriod;
            tempstep.SampCondList[0].Condition = eCondition.MoreThan;
            tempstep.SampCondList[1].Enable = false;
            tempstep.SampCondList[2].Enable = false;
            tempstep.SampCondList[3].Enable = false;
            tempstep.SampCondList[4].Enable = false;
            #endregion

            return tempstep;
        }

        /// <summary>
        /// Keeps the same direction-based voltage limit at index 0 as the pulse it follows, so
        /// crossing the limit while resting also leaves via lmtTurnStep. Every caller passes Next
        /// and 0 for the loop settings.
        /// </summary>
        private static SchStep GenRestStep(int stepNo, eControlStep currStep, TechGITT techgitt, string lmtTurnStep, string timeTurnStep, eLoopType loopType = eLoopType.Next, int count = 0)
        {
            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = eCtrlType.Rest;
            tempstep.Control.Loop.Type = loopType;
            tempstep.Control.Loop.Count = count;

            CutOffConds tempcut = new CutOffConds(false);
            tempcut.And2 = false;
            tempcut.TurnStep = lmtTurnStep;
            tempcut.CutOff1.Type = eCutoffType.Voltage;
            tempcut.CutOff1.Condition = currStep == eControlStep.Charging ? eCondition.MoreThan : eCondition.LessThan;
            tempcut.CutOff1.Value = currStep == eControlStep.Charging ? techgitt.ChargeLimit : techgitt.DischargeLimit;
            tempstep.CutOffCondsList.Add(tempcut);

            tempcut = new CutOffConds(false);
            tempcut.And2 = false;
            tempcut.TurnStep = timeTurnStep;

            // Rest length is either a fixed RestLimitTime or the point where dV/dt drops below
            // |RestLimitDeltaV| measured over RestLimitDeltaT.
            if (techgitt.RestLimitType == TechGITT.eRestLimitType.Time)
            {
                tempcut.CutOff1.Type = eCutoffType.StepTime;
                tempcut.CutOff1.Condition = eCondition.MoreThan;
                tempcut.CutOff1.TimeValue = techgitt.RestLimitTime;
            }
            else if (techgitt.RestLimitType == TechGITT.eRestLimitType.dVdt)
            {
                tempcut.CutOff1.Type = eCutoffType.dVdt;
                tempcut.CutOff1.Condition = eCondition.LessThan;
                tempcut.CutOff1.Value = Math.Abs(techgitt.RestLimitDeltaV);
                tempcut.CutOff1.DeltaT = techgitt.RestLimitDeltaT;
            }
            tempstep.CutOffCondsList.Add(tempcut);

            tempstep.SampCondList[0].Enable = true;
            tempstep.SampCondList[0].Type = eSampType.Time;
            tempstep.SampCondList[0].TimeValue = techgitt.SamplePeriod;
            tempstep.SampCondList[0].Condition = eCondition.MoreThan;
            tempstep.SampCondList[1].Enable = false;
            tempstep.SampCondList[2].Enable = false;
            tempstep.SampCondList[3].Enable = false;
            tempstep.SampCondList[4].Enable = false;

            return tempstep;
        }

        /// <summary>
        /// Rest step with a Cycle loop of cycCount and a zero step-time cutoff, so it leaves for
        /// turnStep as soon as step time exceeds zero. It samples once per second.
        /// </summary>
        private static SchStep GenNullRestStep(int stepNo, string turnStep, int cycCount)
        {
            SchStep tempstep = new SchStep(string.Format("{0}STEP", stepNo));
            tempstep.Control.Type = eCtrlType.Rest;
            tempstep.Control.Loop.Type = eLoopType.Cycle;
            tempstep.Control.Loop.Count = cycCount;

            CutOffConds tempcut = new CutOffConds(false);
            tempcut.And2 = false;
            tempcut.TurnStep = turnStep;
            tempcut.CutOff1.Type = eCutoffType.StepTime;
            tempcut.CutOff1.Condition = eCondition.MoreThan;
            tempcut.CutOff1.TimeValue = new TimeSpan(0);
            tempstep.CutOffCondsList.Add(tempcut);

            tempstep.SampCondList[0].Enable = true;
            tempstep.SampCondList[0].Type = eSampType.Time;
            tempstep.SampCondList[0].Condition = eCondition.MoreThan;
            tempstep.SampCondList[0].TimeValue = new TimeSpan(0, 0, 1);
            tempstep.SampCondList[1].Enable = false;
            tempstep.SampCondList[2].Enable = false;
            tempstep.SampCondList[3].Enable = false;
            tempstep.SampCondList[4].Enable = false;

            return tempstep;
        }
    }
}
