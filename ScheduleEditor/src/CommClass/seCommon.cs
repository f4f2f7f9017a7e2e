/*
 * Turns schedule objects into display text and fills technique and report objects with starting
 * values. The Get*String methods read a control, loop or cutoff object and use its enum values as
 * indexes into the static label tables at the bottom of the class, so each table's order has to
 * match its enum's order. The two GetCutOffString overloads work together: the public one formats
 * the first condition, and also the second one if the And2 flag is set, by calling the private one
 * for each condition. The Init* methods take an existing object and write fixed default values
 * into it, replacing any nested objects with new ones. InitTestReport also reads the current
 * safety limits from seStatic, so those values must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;
using LantaDor.Sequence.Technique.EAS;
using LantaDor.Sequence.Technique.COR;

namespace ScheduleEditor.CommClass
{
    /// <summary>
    /// Static helper class with no instance state; every member is static and the public string
    /// arrays can be written to by any caller.
    /// </summary>
    public class seCommon
    {
        /// <summary>
        /// Gets a control's label from the row of ControlTypeString picked by the control's Type,
        /// and adds the control's Option in parentheses when column 8 of that row holds "T".
        /// </summary>
        public static string GetCtrlTypeString(LantaDor.Sequence.Schedule.Control ctrl)
        {
            // The enum value is cast to int and used as the row index, so a Type with no matching
            // row throws IndexOutOfRangeException. Column 0 of each row is the display label.
            string str = seCommon.ControlTypeString[(int)ctrl.Type, 0];
            // Column 8 works as a flag here. Tracing the first row (Type index 0): column 0 is
            // "Current" and column 8 is "A", so the result is just "Current" with no option added.
            if (seCommon.ControlTypeString[(int)ctrl.Type, 8] == "T")
            {
                // Option is boxed and formatted with "({0})", so an Option of 2 gives, for
                // example, "Label(2)".
                str = str + string.Format("({0})", (object)ctrl.Option);
            }
            return str;
        }

        /// <summary>
        /// Gets a loop's label from LoopTypeString. Every type except Next also shows the repeat
        /// count.
        /// </summary>
        public static string GetLoopString(LantaDor.Sequence.Schedule.CtrlLoop loop)
        {
            // For a non-Next loop with Count 5, the result is the LoopTypeString entry for that
            // type followed by "(5)". The Type value indexes the three-entry table directly.
            if (loop.Type != eLoopType.Next)
                return string.Format("{0}({1})", (object)seCommon.LoopTypeString[(int)loop.Type], (object)loop.Count);
            // A Next loop has no count, so only its label is returned.
            return seCommon.LoopTypeString[(int)loop.Type];
        }

        /// <summary>
        /// Formats one cutoff condition as "&lt;type label&gt; &lt;comparison symbol&gt;" and then
        /// adds a value that depends on the type. unitq picks the label table and, for the Ah type
        /// only, the value scale.
        /// </summary>
        private static string GetCutOffString(LantaDor.Sequence.Schedule.CutOffCond cond, int unitq)
        {
            // Starts empty. Any cutoff type that the switch does not list (Wh, for example) skips
            // every case and comes back as an empty string.
            string str1 = string.Empty;
            // When unitq is 0 the standard labels are used. Any other value uses
            // CutOffTypeStringEx, which differs only at index 8 ("Coulomb" in place of "Ah").
            string[] CutOffTypeStr = unitq == 0 ? seCommon.CutOffTypeString : seCommon.CutOffTypeStringEx;
            // In every case that has a comparison, Condition indexes the two-entry CondString
            // table, so it must be 0 or 1.
            switch (cond.Type)
            {
                // Time, cycle time and loop time share one format: the label and symbol, then
                // either the formatted TimeSpan after a space or the word Infinity.
                case eCutoffType.Time:
                case eCutoffType.CycTime:
                case eCutoffType.LoopTime:
                    str1 = string.Format("{0} {1}", (object)CutOffTypeStr[(int)cond.Type], (object)seCommon.CondString[(int)cond.Condition]);
                    // TimeSpan.MaxValue marks a condition with no time limit. "Infinity" is added
                    // right after the symbol with no space, and the break skips the time
                    // formatting below.
                    if (cond.TimeValue == TimeSpan.MaxValue)
                    {
                        str1 += "Infinity";
                        break;
                    }
                    // Here a space goes before the time text, unlike the numeric cases, where the
                    // number follows the symbol directly.
                    str1 += string.Format(" {0}", (object)CommonLib.CoTypeString.TimeToString(cond.TimeValue));
                    break;
                // Voltage puts the value straight after the symbol, formatted by
                // CommonLib.CoTypeString.DoubleToString with argument 2.
                case eCutoffType.Voltage:
                    str1 = string.Format("{0} {1}", (object)CutOffTypeStr[(int)cond.Type], (object)seCommon.CondString[(int)cond.Condition]);
                    str1 += CommonLib.CoTypeString.DoubleToString(cond.Value, 2);
                    break;
                // Ah is the only type whose value depends on unitq. The stored value stays in
                // amp-hours, and only the display is scaled.
                case eCutoffType.Ah:
                    str1 = string.Format("{0} {1}", (object)CutOffTypeStr[(int)cond.Type], (object)seCommon.CondString[(int)cond.Condition]);
                    // When unitq is not 0, the value is multiplied by 3600 to match the "Coulomb"
                    // label. For example, a stored 0.5 is shown from 1800.0 and a stored 2 from
                    // 7200.0. When unitq is 0, the value is shown as stored.
                    str1 += CommonLib.CoTypeString.DoubleToString(unitq == 0 ? cond.Value : (cond.Value * 3600.0), 2);
                    break;
                // These thirteen types all share the plain numeric format: label, symbol, then the
                // value formatted with argument 2. Their values are not scaled.
                case eCutoffType.Current:
                case eCutoffType.MinusDelV:
                case eCutoffType.Watt:
                case eCutoffType.Auxv:
                case eCutoffType.Temp:
                case eCutoffType.Ocv:
                case eCutoffType.CRate:
                case eCutoffType.AbsI:
                case eCutoffType.FCC:
                case eCutoffType.FCD:
                case eCutoffType.LCC:
                case eCutoffType.LCD:
                case eCutoffType.SpecificI:
                    str1 = string.Format("{0} {1}", (object)CutOffTypeStr[(int)cond.Type], (object)seCommon.CondString[(int)cond.Condition]);
                    str1 += CommonLib.CoTypeString.DoubleToString(cond.Value, 2);
                    break;
                // dV/dt needs two figures: the value right after the symbol, then the DeltaT time
                // span after a space, which gives the time window the change is measured over.
                case eCutoffType.dVdt:
                    str1 = string.Format("{0} {1}", (object)CutOffTypeStr[(int)cond.Type], (object)seCommon.CondString[(int)cond.Condition]);
                    str1 += CommonLib.CoTypeString.DoubleToString(cond.Value, 2);
                    str1 += string.Format(" {0}", (object)CommonLib.CoTypeString.TimeToString(cond.DeltaT));
                    break;
                // DoNothing shows only its label, with no symbol or value, so Condition and Value
                // are not read here.
                case eCutoffType.DoNothing:
                    str1 = string.Format("{0}", (object)CutOffTypeStr[(int)cond.Type]);
                    break;
                // pOpen is also label-only. Its int value still indexes the 24-entry label table,
                // so it must fall within that table.
                case eCutoffType.pOpen:
                    str1 = string.Format("{0}", (object)CutOffTypeStr[(int)cond.Type]);
                    break;
            }
            return str1;
        }

        /// <summary>
        /// Public entry point for a full cutoff. It always formats CutOff1 and adds CutOff2 only
        /// when And2 is true, joining the two with " &amp;&amp; ". For example, "A ≥1.00 &amp;&amp;
        /// B ≤2.00" style text results when both are set.
        /// </summary>
        public static string GetCutOffString(LantaDor.Sequence.Schedule.CutOffConds conds, int unitq)
        {
            string str = seCommon.GetCutOffString(conds.CutOff1, unitq);
            // When And2 is false, CutOff2 is never read, so it can hold any leftover value without
            // changing the result.
            if (conds.And2)
                str += string.Format(" && {0}", (object)seCommon.GetCutOffString(conds.CutOff2, unitq));
            return str;
        }

        /// <summary>
        /// Formats the control's main Value with argument 4 in
        /// CommonLib.CoTypeString.DoubleToString. This gives more precision than the argument 2
        /// used for cutoff values.
        /// </summary>
        public static string GetCtrlValueString(LantaDor.Sequence.Schedule.Control ctrl)
        {
            return CommonLib.CoTypeString.DoubleToString(ctrl.Value, 4);
        }

        /// <summary>
        /// Same formatting as GetCtrlValueString, applied to ScanValue instead of Value.
        /// </summary>
        public static string GetCtrlScanValueString(LantaDor.Sequence.Schedule.Control ctrl)
        {
            return CommonLib.CoTypeString.DoubleToString(ctrl.ScanValue, 4);
        }

        /// <summary>
        /// Resets a test report to a blank starting state. Text fields become empty, and the safety
        /// limits are copied from seStatic.safetyCond and the standby defaults. The report must not
        /// be null.
        /// </summary>
        public static void InitTestReport(LantaDor.Sequence.TestReport report)
        {
            report.Name = "";
            report.ProductInfo = "";
            report.CellType = "";
            // CellWeight and ElectrodeArea start at 1.0, not 0.0, while CellCapacity starts at
            // 0.0.
            report.CellWeight = 1.0;
            report.CRate = "";
            report.CellCapacity = 0.0;
            report.ElectrodeArea = 1.0;
            // The start step index goes back to the first step (index 0).
            report.StartStepIndex = 0;
            report.Memo = "";
            report.ReverseCurrentPolarity = false;
            // The skip count and all min/max limit pairs are copied from the shared
            // seStatic.safetyCond when the call happens. Changing safetyCond later does not update
            // a report that was already set up.
            report.SkipCount = seStatic.safetyCond.SkipCount;
            // Every limit group (current, voltage, temperature, auxiliary voltage) starts switched
            // on, with its limits taken from safetyCond.
            report.CurrOption = true;
            report.CurrentMin = seStatic.safetyCond.IMin;
            report.CurrentMax = seStatic.safetyCond.IMax;
            report.VoltOption = true;
            report.VoltageMin = seStatic.safetyCond.VMin;
            report.VoltageMax = seStatic.safetyCond.VMax;
            report.TempOption = true;
            report.TempMin = seStatic.safetyCond.TMin;
            report.TempMax = seStatic.safetyCond.TMax;
            report.AuxVOption = true;
            report.AuxVMin = seStatic.safetyCond.AMin;
            report.AuxVMax = seStatic.safetyCond.AMax;
            // The standby voltage limits come from separate seStatic fields, not from safetyCond.
            report.StbyVMin = seStatic.stbyDefMin;
            report.StbyVMax = seStatic.stbyDefMax;
        }

        /// <summary>
        /// Fills a TechCPR with defaults. The scan goes from -0.5 through 1.5 to 0.0, and every
        /// potential is referenced with eRefOption.RE. The forward scan rate (5.0) is twice the
        /// reverse rate (2.5).
        /// </summary>
        public static void InitTechCPR(LantaDor.Sequence.Technique.COR.TechCPR techcpr)
        {
            // A new InitialDelay replaces any existing one, so earlier delay settings are
            // discarded. The same pattern repeats in the other Init methods.
            techcpr.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techcpr.InitialDelay.Enable = true;
            // TimeSpan(0, 1, 40) is 1 minute 40 seconds, which is 100 seconds. Most techniques
            // here use this delay length.
            techcpr.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techcpr.InitialDelay.Stability = 0.001;
            techcpr.InitPotential = -0.5;
            techcpr.InitOption = eRefOption.RE;
            techcpr.MidPotential = 1.5;
            techcpr.MidOption = eRefOption.RE;
            techcpr.FinalPotential = 0.0;
            techcpr.FinalOption = eRefOption.RE;
            techcpr.ForwardScanRate = 5.0;
            techcpr.ReverseScanRate = 2.5;
            techcpr.SamplePeriod = 0.005;
            techcpr.LimitCurrent = 2.0;
            techcpr.IRangeIndex = 0;
        }

        /// <summary>
        /// TechECO gets only three values: zero stability, a 500 ms sample period, and a total time
        /// of TimeSpan(0,0,3,20,0) = 3 min 20 s = 200 s. At that period this gives 400 sample
        /// intervals.
        /// </summary>
        public static void InitTechECO(LantaDor.Sequence.Technique.COR.TechECO techeco)
        {
            techeco.Stability = 0.0;
            techeco.SamplePeriod = new TimeSpan(0, 0, 0, 0, 500);
            techeco.TotalTime = new TimeSpan(0, 0, 3, 20, 0);
        }

        /// <summary>
        /// Fills a TechGAL with a two-stage current profile: 0.0 for 100 ms, then -1.0 for 100 ms,
        /// each sampled every 10 ms (about 10 intervals per stage). The potential limit is 10.0.
        /// </summary>
        public static void InitTechGAL(LantaDor.Sequence.Technique.COR.TechGAL techgal)
        {
            techgal.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techgal.InitialDelay.Enable = true;
            techgal.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techgal.InitialDelay.Stability = 0.001;
            techgal.InitCurrent = 0.0;
            techgal.InitDuration = new TimeSpan(0, 0, 0, 0, 100);
            techgal.InitSamplePeriod = new TimeSpan(0, 0, 0, 0, 10);
            techgal.FinalCurrent = -1.0;
            techgal.FinalDuration = new TimeSpan(0, 0, 0, 0, 100);
            techgal.FinalSamplePeriod = new TimeSpan(0, 0, 0, 0, 10);
            techgal.LimitPotential = 10.0;
            techgal.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechPDN with a single scan from -0.5 to 1.5, both referenced to RE, at scan rate
        /// 5.0 with sample period 0.005.
        /// </summary>
        public static void InitTechPDN(LantaDor.Sequence.Technique.COR.TechPDN techpdn)
        {
            techpdn.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techpdn.InitialDelay.Enable = true;
            techpdn.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techpdn.InitialDelay.Stability = 0.001;
            techpdn.InitPotential = -0.5;
            techpdn.InitOption = eRefOption.RE;
            techpdn.FinalPotential = 1.5;
            techpdn.FinalOption = eRefOption.RE;
            techpdn.ScanRate = 5.0;
            techpdn.SamplePeriod = 0.005;
            techpdn.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechPOL with a narrow symmetric scan from -0.02 to 0.02 at scan rate 0.5. Its
        /// sample period of 0.001 is the finest of the corrosion techniques here.
        /// </summary>
        public static void InitTechPOL(LantaDor.Sequence.Technique.COR.TechPOL techpol)
        {
            techpol.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techpol.InitialDelay.Enable = true;
            techpol.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techpol.InitialDelay.Stability = 0.001;
            techpol.InitPotential = -0.02;
            techpol.InitOption = eRefOption.RE;
            techpol.FinalPotential = 0.02;
            techpol.FinalOption = eRefOption.RE;
            techpol.ScanRate = 0.5;
            techpol.SamplePeriod = 0.001;
            techpol.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechPOT with two potential stages, both 0.0 and referenced with eRefOption.IMM.
        /// Each lasts 100 ms and is sampled every 10 ms. The current limit is 2.0.
        /// </summary>
        public static void InitTechPOT(LantaDor.Sequence.Technique.COR.TechPOT techpot)
        {
            techpot.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techpot.InitialDelay.Enable = true;
            techpot.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techpot.InitialDelay.Stability = 0.001;
            techpot.InitPotential = 0.0;
            techpot.InitOption = eRefOption.IMM;
            techpot.InitDuration = new TimeSpan(0, 0, 0, 0, 100);
            techpot.InitSamplePeriod = new TimeSpan(0, 0, 0, 0, 10);
            techpot.FinalPotential = 0.0;
            techpot.FinalOption = eRefOption.IMM;
            techpot.FinalDuration = new TimeSpan(0, 0, 0, 0, 100);
            techpot.FinalSamplePeriod = new TimeSpan(0, 0, 0, 0, 10);
            techpot.LimitCurrent = 2.0;
            techpot.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechTFL with a symmetric scan from -0.25 to 0.25, both referenced to RE, at scan
        /// rate 1.0 with sample period 0.002.
        /// </summary>
        public static void InitTechTFL(LantaDor.Sequence.Technique.COR.TechTFL techtfl)
        {
            techtfl.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techtfl.InitialDelay.Enable = true;
            techtfl.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techtfl.InitialDelay.Stability = 0.001;
            techtfl.InitPotential = -0.25;
            techtfl.InitOption = eRefOption.RE;
            techtfl.FinalPotential = 0.25;
            techtfl.FinalOption = eRefOption.RE;
            techtfl.ScanRate = 1.0;
            techtfl.SamplePeriod = 0.002;
            techtfl.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechCV with defaults. Deposition is created but turned off, and the quiet time
        /// is 2 s. All three potentials are 0.0, with the start on RE and the mid and final points
        /// on IMM. The scan runs 3 segments at 100.0 with current range index 1.
        /// </summary>
        public static void InitTechCV(LantaDor.Sequence.Technique.BAT.TechCV techcv)
        {
            techcv.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techcv.InitialDelay.Enable = true;
            techcv.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techcv.InitialDelay.Stability = 0.001;
            // Deposition is replaced with a new object and turned off. Its zero duration and 0.0
            // potential therefore only matter if a user turns it on.
            techcv.Deposition = new LantaDor.Sequence.Technique.BAT.Deposition();
            techcv.Deposition.Enable = false;
            techcv.Deposition.Potential = 0.0;
            techcv.Deposition.Option = eRefOption.RE;
            techcv.Deposition.Duration = new TimeSpan(0, 0, 0);
            techcv.QuietTime = new TimeSpan(0, 0, 2);
            techcv.InitPotential = 0.0;
            techcv.InitOption = eRefOption.RE;
            techcv.MidPotential = 0.0;
            techcv.MidOption = eRefOption.IMM;
            techcv.FinalPotential = 0.0;
            techcv.FinalOption = eRefOption.IMM;
            techcv.ScanRate = 100.0;
            techcv.Segment = 3;
            techcv.SamplePeriod = 0.001;
            techcv.LimitCurrent = 2.0;
            techcv.IRangeIndex = 1;
        }

        /// <summary>
        /// Fills a TechECA with three 250 ms potential stages, all at 0.0 and referenced with IMM.
        /// Deposition is off and the quiet time is 2 s.
        /// </summary>
        public static void InitTechECA(LantaDor.Sequence.Technique.EAS.TechECA techeca)
        {
            techeca.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techeca.InitialDelay.Enable = true;
            techeca.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techeca.InitialDelay.Stability = 0.001;
            techeca.Deposition = new LantaDor.Sequence.Technique.BAT.Deposition();
            techeca.Deposition.Enable = false;
            techeca.Deposition.Potential = 0.0;
            techeca.Deposition.Option = eRefOption.RE;
            techeca.Deposition.Duration = new TimeSpan(0, 0, 0);
            techeca.QuietTime = new TimeSpan(0, 0, 2);
            techeca.InitPotential = 0.0;
            techeca.InitOption = eRefOption.IMM;
            techeca.InitDuration = new TimeSpan(0, 0, 0, 0, 250);
            // Each stage's sample period is set to TimeSpan(0,0,0,0,0), which is zero. Only the
            // stage durations are non-zero.
            techeca.InitSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techeca.MidPotential = 0.0;
            techeca.MidOption = eRefOption.IMM;
            techeca.MidDuration = new TimeSpan(0, 0, 0, 0, 250);
            techeca.MidSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techeca.FinalPotential = 0.0;
            techeca.FinalOption = eRefOption.IMM;
            techeca.FinalDuration = new TimeSpan(0, 0, 0, 0, 250);
            techeca.FinalSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techeca.LimitCurrent = 2.0;
            techeca.IRangeIndex = 1;
        }

        /// <summary>
        /// Fills a TechECC with the same values TechECA receives: three 250 ms stages at 0.0 on
        /// IMM, zero sample periods, deposition off, 2 s quiet time, current limit 2.0 and current
        /// range index 1.
        /// </summary>
        public static void InitTechECC(LantaDor.Sequence.Technique.EAS.TechECC techecc)
        {
            techecc.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techecc.InitialDelay.Enable = true;
            techecc.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techecc.InitialDelay.Stability = 0.001;
            techecc.Deposition = new LantaDor.Sequence.Technique.BAT.Deposition();
            techecc.Deposition.Enable = false;
            techecc.Deposition.Potential = 0.0;
            techecc.Deposition.Option = eRefOption.RE;
            techecc.Deposition.Duration = new TimeSpan(0, 0, 0);
            techecc.QuietTime = new TimeSpan(0, 0, 2);
            techecc.InitPotential = 0.0;
            techecc.InitOption = eRefOption.IMM;
            techecc.InitDuration = new TimeSpan(0, 0, 0, 0, 250);
            techecc.InitSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techecc.MidPotential = 0.0;
            techecc.MidOption = eRefOption.IMM;
            techecc.MidDuration = new TimeSpan(0, 0, 0, 0, 250);
            techecc.MidSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techecc.FinalPotential = 0.0;
            techecc.FinalOption = eRefOption.IMM;
            techecc.FinalDuration = new TimeSpan(0, 0, 0, 0, 250);
            techecc.FinalSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techecc.LimitCurrent = 2.0;
            techecc.IRangeIndex = 1;
        }

        /// <summary>
        /// Fills a TechECP with three 250 ms current stages, all 0.0, with zero sample periods. A
        /// potential limit of 10.0 replaces the current limit used by the potential-controlled
        /// techniques.
        /// </summary>
        public static void InitTechECP(LantaDor.Sequence.Technique.EAS.TechECP techecp)
        {
            techecp.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techecp.InitialDelay.Enable = true;
            techecp.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techecp.InitialDelay.Stability = 0.001;
            techecp.InitCurrent = 0.0;
            techecp.InitDuration = new TimeSpan(0, 0, 0, 0, 250);
            techecp.InitSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techecp.MidCurrent = 0.0;
            techecp.MidDuration = new TimeSpan(0, 0, 0, 0, 250);
            techecp.MidSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techecp.FinalCurrent = 0.0;
            techecp.FinalDuration = new TimeSpan(0, 0, 0, 0, 250);
            techecp.FinalSamplePeriod = new TimeSpan(0, 0, 0, 0, 0);
            techecp.LimitPotential = 10.0;
            techecp.IRangeIndex = 1;
        }

        /// <summary>
        /// Fills a TechLSV like TechCV but with a single sweep from InitPotential (RE) to
        /// FinalPotential (IMM). There is no mid point or segment count.
        /// </summary>
        public static void InitTechLSV(LantaDor.Sequence.Technique.EAS.TechLSV techlsv)
        {
            techlsv.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techlsv.InitialDelay.Enable = true;
            techlsv.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techlsv.InitialDelay.Stability = 0.001;
            techlsv.Deposition = new LantaDor.Sequence.Technique.BAT.Deposition();
            techlsv.Deposition.Enable = false;
            techlsv.Deposition.Potential = 0.0;
            techlsv.Deposition.Option = eRefOption.RE;
            techlsv.Deposition.Duration = new TimeSpan(0, 0, 0);
            techlsv.QuietTime = new TimeSpan(0, 0, 2);
            techlsv.InitPotential = 0.0;
            techlsv.InitOption = eRefOption.RE;
            techlsv.FinalPotential = 0.0;
            techlsv.FinalOption = eRefOption.IMM;
            techlsv.ScanRate = 100.0;
            techlsv.SamplePeriod = 0.001;
            techlsv.LimitCurrent = 2.0;
            techlsv.IRangeIndex = 1;
        }

        /// <summary>
        /// Resets a TechCCCC to start with a charge, full cycles and rest turned off. RestTime is
        /// still set to 1 minute for use if rest is turned on. CycleList is replaced with a new
        /// list holding exactly one default BatCycle, so any earlier cycles are dropped.
        /// </summary>
        public static void InitTechCCCC(LantaDor.Sequence.Technique.BAT.TechCCCC techcccc)
        {
            techcccc.FirstStep = TechCCCC.eFirstStep.Charge;
            techcccc.HalfCycle = false;
            techcccc.RestEnable = false;
            techcccc.RestTime = new TimeSpan(0, 1, 0);
            techcccc.CycleList = new List<BatCycle>();
            techcccc.CycleList.Add(new BatCycle());
        }

        /// <summary>
        /// Same defaults as InitTechCCCC, applied to TechCCCV: a charge first, rest off with a 1
        /// minute rest time, and a new one-entry cycle list.
        /// </summary>
        public static void InitTechCCCV(LantaDor.Sequence.Technique.BAT.TechCCCV techcccv)
        {
            techcccv.FirstStep = TechCCCV.eFirstStep.Charge;
            techcccv.HalfCycle = false;
            techcccv.RestEnable = false;
            techcccv.RestTime = new TimeSpan(0, 1, 0);
            techcccv.CycleList = new List<BatCycle>();
            techcccv.CycleList.Add(new BatCycle());
        }

        /// <summary>
        /// Fills a TechEVS with a shorter 10 s initial delay and a sweep from 0.0 (RE) through 1.0
        /// to 0.0 (IMM) in steps of 0.01. Going up from 0.0 to 1.0 that is 100 steps. It uses one
        /// segment with a 1 s sample period.
        /// </summary>
        public static void InitTechEVS(LantaDor.Sequence.Technique.BAT.TechEVS techevs)
        {
            techevs.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techevs.InitialDelay.Enable = true;
            techevs.InitialDelay.Duration = new TimeSpan(0, 0, 10);
            techevs.InitialDelay.Stability = 0.001;
            techevs.InitPotential = 0.0;
            techevs.InitOption = eRefOption.RE;
            techevs.MidPotential = 1.0;
            techevs.MidOption = eRefOption.IMM;
            techevs.FinalPotential = 0.0;
            techevs.FinalOption = eRefOption.IMM;
            techevs.StepPotential = 0.01;
            // A new EvsLimit is created with limit type I. Both the level pair (0.001 over 5 s)
            // and the change pair (0.001 over 5 s) are filled in, so either one is ready if the
            // limit type is switched.
            techevs.Limit = new LantaDor.Sequence.Technique.BAT.EvsLimit();
            techevs.Limit.Type = EvsLimit.eLimitType.I;
            techevs.Limit.LimitI = 0.001;
            techevs.Limit.LimitTime = new TimeSpan(0, 0, 5);
            techevs.Limit.LimitdI = 0.001;
            techevs.Limit.Limitdt = new TimeSpan(0, 0, 5);
            techevs.SamplePeriod = new TimeSpan(0, 0, 1);
            techevs.Segment = 1;
            techevs.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechGITT with a charge first at 0.01 current. IOption is set to Current, so the
        /// 0.1 C-rate value is stored but not the one selected. Each interval is 10 minutes. The
        /// voltage window is 2.7 to 4.2, with 2 segments and a 1 s sample period.
        /// </summary>
        public static void InitTechGITT(LantaDor.Sequence.Technique.BAT.TechGITT techgitt)
        {
            techgitt.FirstStep = TechGITT.eControlStep.Charge;
            techgitt.Current = 0.01;
            techgitt.CRate = 0.1;
            techgitt.IOption = TechGITT.eIOption.Current;
            techgitt.Interval = new TimeSpan(0, 10, 0);
            // The rest limit type is dVdt, so the rest ends on a change of 0.001 over 1 s. The 10
            // minute RestLimitTime is also filled in for the time-based type.
            techgitt.RestLimitType = TechGITT.eRestLimitType.dVdt;
            techgitt.RestLimitTime = new TimeSpan(0, 10, 0);
            techgitt.RestLimitDeltaV = 0.001;
            techgitt.RestLimitDeltaT = new TimeSpan(0, 0, 1);
            techgitt.ChargeLimit = 4.2;
            techgitt.DischargeLimit = 2.7;
            techgitt.SamplePeriod = new TimeSpan(0, 0, 1);
            techgitt.Segment = 2;
            techgitt.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechGIV with a flat current sweep: initial and final current both 0.0, scan rate
        /// 10.0, step 0.004. The voltage limit is off and its value is 0.0.
        /// </summary>
        public static void InitTechGIV(LantaDor.Sequence.Technique.BAT.TechGIV techgiv)
        {
            techgiv.InitCurrent = 0.0;
            techgiv.FinalCurrent = 0.0;
            techgiv.ScanRate = 10.0;
            techgiv.StepCurrent = 0.004;
            techgiv.EnableLimitV = false;
            techgiv.LimitV = 0.0;
            techgiv.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechPITT with a 10 s initial delay and potential steps of 0.01 from 0.0 (RE) up
        /// to 4.2 and back to 2.7 (IMM). Each step holds for a 10 minute interval.
        /// </summary>
        public static void InitTechPITT(LantaDor.Sequence.Technique.BAT.TechPITT techpitt)
        {
            techpitt.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techpitt.InitialDelay.Enable = true;
            techpitt.InitialDelay.Duration = new TimeSpan(0, 0, 10);
            techpitt.InitialDelay.Stability = 0.001;
            techpitt.InitPotential = 0.0;
            techpitt.InitOption = eRefOption.RE;
            techpitt.MidPotential = 4.2;
            techpitt.MidOption = eRefOption.IMM;
            techpitt.FinalPotential = 2.7;
            techpitt.FinalOption = eRefOption.IMM;
            techpitt.StepPotential = 0.01;
            techpitt.Interval = new TimeSpan(0, 10, 0);
            // The rest limit defaults to dVdt (0.001 over 1 s), as in InitTechGITT. The 10 minute
            // time limit is set as well.
            techpitt.RestLimitType = TechPITT.eRestLimitType.dVdt;
            techpitt.RestLimitTime = new TimeSpan(0, 10, 0);
            techpitt.RestLimitDeltaV = 0.001;
            techpitt.RestLimitDeltaT = new TimeSpan(0, 0, 1);
            techpitt.SamplePeriod = new TimeSpan(0, 0, 1);
            techpitt.Segment = 2;
            techpitt.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechPIV with a sweep from 0.0 (RE) to 0.0 (IMM) at scan rate 10.0 with step
        /// 0.004. The current limit is off.
        /// </summary>
        public static void InitTechPIV(LantaDor.Sequence.Technique.BAT.TechPIV techpiv)
        {
            techpiv.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techpiv.InitialDelay.Enable = true;
            techpiv.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techpiv.InitialDelay.Stability = 0.001;
            techpiv.InitPotential = 0.0;
            techpiv.InitOption = eRefOption.RE;
            techpiv.FinalPotential = 0.0;
            techpiv.FinalOption = eRefOption.IMM;
            techpiv.ScanRate = 10.0;
            techpiv.StepPotential = 0.004;
            techpiv.EnableLimitI = false;
            techpiv.LimitI = 0.0;
            techpiv.IRangeIndex = 0;
        }

        /// <summary>
        /// Fills a TechSCV with the same values as TechCV except for the sample period: 0.002 here
        /// against 0.001 there.
        /// </summary>
        public static void InitTechSCV(LantaDor.Sequence.Technique.BAT.TechSCV techscv)
        {
            techscv.InitialDelay = new LantaDor.Sequence.Technique.BAT.InitialDelay();
            techscv.InitialDelay.Enable = true;
            techscv.InitialDelay.Duration = new TimeSpan(0, 1, 40);
            techscv.InitialDelay.Stability = 0.001;
            techscv.Deposition = new LantaDor.Sequence.Technique.BAT.Deposition();
            techscv.Deposition.Enable = false;
            techscv.Deposition.Potential = 0.0;
            techscv.Deposition.Option = eRefOption.RE;
            techscv.Deposition.Duration = new TimeSpan(0, 0, 0);
            techscv.QuietTime = new TimeSpan(0, 0, 2);
            techscv.InitPotential = 0.0;
            techscv.InitOption = eRefOption.RE;
            techscv.MidPotential = 0.0;
            techscv.MidOption = eRefOption.IMM;
            techscv.FinalPotential = 0.0;
            techscv.FinalOption = eRefOption.IMM;
            techscv.ScanRate = 100.0;
            techscv.Segment = 3;
            techscv.SamplePeriod = 0.002;
            techscv.LimitCurrent = 2.0;
            techscv.IRangeIndex = 1;
        }

        /// <summary>
        /// Display labels for cutoff types, indexed by the int value of eCutoffType in
        /// GetCutOffString. The table has 24 entries, so any cutoff type value from 24 up would
        /// throw.
        /// </summary>
        public static string[] CutOffTypeString = new string[24]
        {
      "Step Time",
      "Voltage",
      "Current",
      "-dV",
      "dV/dt",
      "dI/dt",
      "dA/dt",
      "dT/dt",
      "Ah",
      "Wh",
      "Auxiliary Voltage",
      "Temperature",
      "Cycle Time",
      "Loop Time",
      "Eoc Voltage",
      "Step End",
      "C_Rate",
      "ABS(I)",
      "Cycle/Loop",
      "FCC",
      "FCD",
      "LCC",
      "LCD",
      "Specific I"
        };
        /// <summary>
        /// Alternate label table used when unitq is not 0. It matches CutOffTypeString except at
        /// index 8, where "Coulomb" replaces "Ah" to match the ×3600 value scaling.
        /// </summary>
        public static string[] CutOffTypeStringEx = new string[24]
        {
      "Step Time",
      "Voltage",
      "Current",
      "-dV",
      "dV/dt",
      "dI/dt",
      "dA/dt",
      "dT/dt",
      "Coulomb",
      "Wh",
      "Auxiliary Voltage",
      "Temperature",
      "Cycle Time",
      "Loop Time",
      "Eoc Voltage",
      "Step End",
      "C_Rate",
      "ABS(I)",
      "Cycle/Loop",
      "FCC",
      "FCD",
      "LCC",
      "LCD",
      "Specific I"
        };
        /// <summary>
        /// Three labels: next step, this step and end.
        /// </summary>
        public static string[] TurnStepString = new string[3]
        {
      "Next Step",
      "This Step",
      "End"
        };
        /// <summary>
        /// Comparison symbols indexed by a condition's Condition value: index 0 is
        /// greater-or-equal, index 1 is less-or-equal.
        /// </summary>
        public static string[] CondString = new string[2]
        {
      "≥",
      "≤"
        };
        /// <summary>
        /// Two labels for a limit type: plain current and C-rate.
        /// </summary>
        public static string[] LimitTypeString = new string[2]
        {
      "I",
      "C-Rate"
        };
        /// <summary>
        /// Table of per-control-type strings: 24 rows, one for each control type, and 25 columns in
        /// each row. GetCtrlTypeString reads column 0 as the label and checks whether column 8
        /// equals "T". The other columns hold short flags ("T", "F", "A", "B"), field captions and
        /// unit strings.
        /// </summary>
        public static string[,] ControlTypeString = new string[,]
        {
      {
         "Current",
         "T",
         "Value",
         "A",
         "F",
         "A",
         "T",
         "Inc.",
         "A",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "T",
         "F"
      },
      {
         "Voltage",
         "T",
         "Value",
         "V",
         "T",
         "A",
         "T",
         "Inc.",
         "V",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "T",
         "F"
      },
      {
         "Power",
         "T",
         "Value",
         "Watt",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "Load",
         "T",
         "Value",
         "Ω",
         "F",
         "A",
         "",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "C-Rate",
         "T",
         "Value",
         "C",
         "F",
         "A",
         "",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "VSCAN",
         "T",
         "Init V",
         "V",
         "T",
         "A",
         "T",
         "Mid. V",
         "V",
         "T",
         "T",
         "Final V",
         "V",
         "T",
         "A",
         "T",
         "Scan Rate",
         "mV/s",
         "T",
         "Segment",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "LastVSCAN",
         "T",
         "Final V",
         "V",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "T",
         "Scan Rate",
         "mV/s",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "Rest",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "F",
         "",
         "T",
         "F",
         "T"
      },
      {
         "CNDR",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "F",
         "",
         "T",
         "F",
         "T"
      },
      {
         "CNDV",
         "T",
         "Value",
         "V",
         "T",
         "A",
         "",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "CNDI",
         "T",
         "Value",
         "A",
         "F",
         "A",
         "",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "CSTEPV",
         "T",
         "Init V",
         "V",
         "T",
         "A",
         "T",
         "Mid. V",
         "V",
         "T",
         "T",
         "Final V",
         "V",
         "T",
         "A",
         "T",
         "Scan Rate",
         "mV/s",
         "T",
         "Segment",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "ISCAN",
         "T",
         "Init I",
         "A",
         "F",
         "A",
         "T",
         "Mid. I",
         "A",
         "F",
         "T",
         "Final I",
         "A",
         "F",
         "A",
         "T",
         "Scan Rate",
         "mA/s",
         "T",
         "Segment",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "CC/CV",
         "T",
         "CC",
         "A",
         "T",
         "B",
         "T",
         "CV",
         "V",
         "F",
         "T",
         "Limit",
         "A",
         "T",
         "B",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "CSTEPI",
         "T",
         "Init I",
         "A",
         "F",
         "A",
         "T",
         "Mid. I",
         "A",
         "F",
         "T",
         "Final I",
         "A",
         "F",
         "A",
         "T",
         "Scan Rate",
         "mA/s",
         "T",
         "Segment",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "LASTV",
         "T",
         "Value",
         "V",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "LASTI",
         "T",
         "Value",
         "A",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "F",
         "F"
      },
      {
         "I-Density",
         "T",
         "Value",
         "A/㎠",
         "F",
         "A",
         "T",
         "Inc.",
         "A/㎠",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "T",
         "F"
      },
      {
         "Specific-I",
         "T",
         "Value",
         "A/g",
         "F",
         "A",
         "T",
         "Inc.",
         "A/g",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "T",
         "F"
      },
      {
         "CYCLE",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "T",
         "Cycle No.",
         "F",
         "",
         "F",
         "F",
         "F"
      },
      {
         "LOOP",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "T",
         "Loop No.",
         "F",
         "",
         "F",
         "F",
         "F"
      },
      {
         "MEMORY",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "Loop No.",
         "F",
         "",
         "F",
         "F",
         "F"
      },
      {
         "IR",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "Loop No.",
         "F",
         "",
         "F",
         "F",
         "F"
      },
      {
         "BZA",
         "T",
         "Value",
         "A",
         "F",
         "A",
         "T",
         "Inc.",
         "A",
         "F",
         "F",
         "",
         "",
         "F",
         "A",
         "F",
         "",
         "",
         "F",
         "",
         "T",
         "I Range",
         "T",
         "T",
         "F"
      }
        };
        /// <summary>
        /// Loop labels indexed by eLoopType in GetLoopString. Only the Next entry is shown without
        /// a count.
        /// </summary>
        public static string[] LoopTypeString = new string[3]
        {
      "Next",
      "Cycle",
      "Loop"
        };
        /// <summary>
        /// Forty fixed colors. Each FromArgb call with three arguments makes a fully opaque color,
        /// so no entry is transparent. Any index of 40 or more would throw.
        /// </summary>
        public static Color[] StepNameColor = new Color[40]
        {
      Color.FromArgb(byte.MaxValue, 0, 0),
      Color.FromArgb(0, 0, byte.MaxValue),
      Color.FromArgb(125, 0, 0),
      Color.FromArgb(0, 125, 0),
      Color.FromArgb(0, 0, 125),
      Color.FromArgb(0, byte.MaxValue, 0),
      Color.FromArgb(64, 128, 128),
      Color.FromArgb(byte.MaxValue, 0, byte.MaxValue),
      Color.FromArgb(0, 0, 0),
      Color.FromArgb(0, 64, 0),
      Color.FromArgb(125, 125, 0),
      Color.FromArgb(0, 125, 125),
      Color.FromArgb(125, 0, 125),
      Color.FromArgb(125, 125, 125),
      Color.FromArgb(62, 0, 0),
      Color.FromArgb(0, byte.MaxValue, byte.MaxValue),
      Color.FromArgb(128, 128, byte.MaxValue),
      Color.FromArgb(byte.MaxValue, 128, 64),
      Color.FromArgb(128, 64, 64),
      Color.FromArgb(90, 0, 0),
      Color.FromArgb(90, 90, 0),
      Color.FromArgb(128, 64, 64),
      Color.FromArgb(0, byte.MaxValue, 64),
      Color.FromArgb(200, 0, 0),
      Color.FromArgb(200, 200, 0),
      Color.FromArgb(0, 200, 0),
      Color.FromArgb(0, 200, 200),
      Color.FromArgb(0, 0, 200),
      Color.FromArgb(200, 0, 200),
      Color.FromArgb(byte.MaxValue, 120, byte.MaxValue),
      Color.FromArgb(60, 120, byte.MaxValue),
      Color.FromArgb(60, byte.MaxValue, 120),
      Color.FromArgb(128, 60, 60),
      Color.FromArgb(47, 78, 24),
      Color.FromArgb(0, 176, 176),
      Color.FromArgb(byte.MaxValue, 128, 0),
      Color.FromArgb(byte.MaxValue, 0, 128),
      Color.FromArgb(50, 100, 50),
      Color.FromArgb(99, 120, 207),
      Color.FromArgb(128, 0, byte.MaxValue)
        };
        /// <summary>
        /// Four rows of a long label and a short unit string. The short strings "A", "C", "Watt"
        /// and "Ω" match the unit column (column 3) of the Current, C-Rate, Power and Load rows in
        /// ControlTypeString.
        /// </summary>
        public static string[,] ChargeTypeString = new string[4, 2]
        {
      {
         "Amp",
         "A"
      },
      {
         "C-Rate",
         "C"
      },
      {
         "Power",
         "Watt"
      },
      {
         "Load",
         "Ω"
      }
        };
    }
}
