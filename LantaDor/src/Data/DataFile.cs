/*
 * Turns raw cycler samples into report rows and formats those rows as string or object arrays for
 * export. GetGeneralDataList and GetCycleDataList both group samples by cycle through
 * DataParse.GetDataByCycle. The first integrates current and power sample by sample, while the
 * second builds one summary row per cycle from DataParse aggregates; either can scale charge by
 * 3600 when unitCoulomb is set. The text and object array builders then lay each row out column by
 * column, with text formatted in the invariant culture. GetGeneralUnitTextArray keeps static
 * fields (_prevStep, _newStep, _vData) between calls, so rows must be fed in order starting at
 * index 0, and two exports running at once would share one buffer. The remaining helpers rescale
 * stored report rows to a requested charge unit and read one binary record or a serialized header
 * from a stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using LantaDor.Data.SMData;

namespace LantaDor.Data
{
    /// <summary>
    /// Instances hold only a name and a header; every method here is static and works on the lists
    /// and objects passed in.
    /// </summary>
    public class DataFile
    {
        #region Properties

        public const string VERSION = "1.3.0.0";

        /// <summary>
        /// file 명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// header object
        /// </summary>
        public DataFileHeader Header { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// Returns one row per raw sample. Each sample adds Current × hours since the previous
        /// sample of the same cycle, so a 2 A, 4 V sample 0.25 h after the last one adds 0.5 Ah and
        /// 2 Wh. Every element of dataList must be a UnitRawData, or the cast throws. cycFilter
        /// only decides which rows are returned. Filtered-out cycles still feed the running totals.
        /// </summary>
        public static List<UnitReportGeneralData> GetGeneralDataList(List<object> dataList, List<uint> cycFilter = null, bool unitCoulomb = false)
        {
            List<UnitReportGeneralData> dList = new List<UnitReportGeneralData>();

            // Cycles are visited in the dictionary's enumeration order, and the totals below carry
            // over from one cycle to the next in that order.
            IDictionaryEnumerator cycData = DataParse.GetDataByCycle(dataList.Select(s => (UnitRawData)s).ToList()).GetEnumerator();

            // accmH, accmAbsH and accmWh run across the whole list and are never reset per cycle.
            // absCap keeps the last capacity taken during an active, non-zero-current sample.
            double accmH = 0;
            double accmAbsH = 0;
            double accmWh = 0;
            double absCap = 0;

            while (cycData.MoveNext())
            {
                List<UnitRawData> cycleDataList = (List<UnitRawData>)cycData.Value;
                IEnumerator enumerator = cycleDataList.GetEnumerator();

                // An empty cycle list adds no rows and leaves the running totals unchanged.
                if (cycleDataList.Count > 0)
                {
                    // pTime restarts at zero for each cycle, so the first sample's interval is
                    // measured from CycleTime zero. The charge and discharge sums also restart
                    // here.
                    TimeSpan pTime = new TimeSpan(0);
                    double chgQ = 0;
                    double dChgQ = 0;
                    double chgWh = 0;
                    double dChgWh = 0;

                    while (enumerator.MoveNext())
                    {
                        UnitRawData cData = (UnitRawData)enumerator.Current;

                        // The interval is in hours, so q is in ampere-hours and wh in watt-hours.
                        // A CycleTime that goes backward gives a negative interval.
                        double timeDiff = (cData.CycleTime - pTime).TotalHours;

                        double pwr = cData.Current * cData.Voltage;
                        // Zero current gives a load of 0 instead of dividing by zero, which would
                        // yield infinity or NaN.
                        double load = cData.Current == 0 ? 0 : cData.Voltage / cData.Current;

                        double q = cData.Current * timeDiff;
                        double wh = pwr * timeDiff;

                        accmH += q;
                        accmAbsH += Math.Abs(q);
                        accmWh += wh;

                        // Zero current falls into the charge branch, but its q and wh are both 0,
                        // so the split is unaffected.
                        if (0 <= cData.Current)
                        {
                            chgQ += q;
                            chgWh += wh;
                        }
                        else
                        {
                            dChgQ += q;
                            dChgWh += wh;
                        }

                        // During REST or at zero current absCap keeps its previous value.
                        // Otherwise it takes the magnitude of the charge sum for positive current
                        // or of the discharge sum for negative current. For example, dChgQ −0.3 Ah
                        // gives absCap 0.3.
                        if (cData.CellStatus != eCellStatus.REST && cData.Current != 0)
                        {
                            absCap = Math.Abs(0 < cData.Current ? chgQ : dChgQ);
                        }


                        UnitReportGeneralData tData = new UnitReportGeneralData(cData);
                        tData.Power = pwr;
                        tData.Load = load;
                        // With unitCoulomb, charge values are multiplied by 3600 (Ah to A·s), so
                        // 0.5 Ah becomes 1800. Energy fields are never scaled.
                        tData.AccQ = unitCoulomb ? accmH * 3600 : accmH;
                        tData.AbsQ = unitCoulomb ? absCap * 3600 : absCap;
                        tData.AccAbsQ = unitCoulomb ? accmAbsH * 3600 : accmAbsH;
                        tData.AccWh = accmWh;
                        // ChgPwr is filled only for positive current and DchgPwr only for negative
                        // current. The other one is 0, and discharge values are reported as
                        // magnitudes.
                        tData.ChgPwr = 0 < cData.Current ? pwr : 0;
                        tData.DchgPwr = Math.Abs(cData.Current < 0 ? pwr : 0);
                        tData.ChgQ = unitCoulomb ? chgQ * 3600 : chgQ;
                        tData.DchgQ = Math.Abs(unitCoulomb ? dChgQ * 3600 : dChgQ);
                        tData.ChgWh = chgWh;
                        tData.DchgWh = Math.Abs(dChgWh);

                        // A null filter keeps every row. Otherwise CycleNo is cast to uint and
                        // must appear in cycFilter.
                        if (cycFilter == null)
                        {
                            dList.Add(tData);
                        }
                        else if (cycFilter.Contains((uint)tData.CycleNo))
                        {
                            dList.Add(tData);
                        }

                        // pTime advances after every sample, including filtered ones, so the next
                        // interval is always measured from the immediately preceding sample.
                        pTime = cData.CycleTime;
                    }
                }
            }

            return dList;
        }

        /// <summary>
        /// Returns one summary row per cycle, built from DataParse aggregates over that cycle's
        /// samples. weight divides the charge values into per-weight figures, and a weight of 0
        /// gives 0 instead of a division. The cycle filter and unitCoulomb scaling work as in
        /// GetGeneralDataList.
        /// </summary>
        public static List<UnitReportCycleData> GetCycleDataList(List<object> dataList, double weight, List<uint> cycFilter = null, bool unitCoulomb = false)
        {
            List<UnitReportCycleData> dList = new List<UnitReportCycleData>();

            Dictionary<int, List<UnitRawData>> cyclePerData = DataParse.GetDataByCycle(dataList.Select(s => (UnitRawData)s).ToList());

            double cycle1Q = 0;
            // cycle1Q comes from the first dictionary entry only when there are at least two
            // cycles. With a single cycle it stays 0, and AccQ_Q0 then equals AccQ.
            if (1 < cyclePerData.Count)
            {
                List<UnitRawData> first = cyclePerData.First().Value;
                cycle1Q = DataParse.GetQ(first);
                double cycd1ChgQ = DataParse.GetChargeQ(first);
                double cycd1DChgQ = DataParse.GetDisChargeQ(first);
            }

            IDictionaryEnumerator cycData = cyclePerData.GetEnumerator();

            double accmQ = 0;
            double accmWh = 0;

            while (cycData.MoveNext())
            {
                int cycle = (int)cycData.Key;
                List<UnitRawData> cycleDataList = (List<UnitRawData>)cycData.Value;

                double cycChgQ = DataParse.GetChargeQ(cycleDataList);
                double cycDChgQ = DataParse.GetDisChargeQ(cycleDataList);

                // accmQ and accmWh accumulate across cycles in enumeration order. After the first
                // cycle accmQ equals cycle1Q, so that cycle's AccQ_Q0 is 0.
                accmQ += DataParse.GetQ(cycleDataList);

                double cycChgWh = DataParse.GetChargeWh(cycleDataList);
                double cycDChgWh = DataParse.GetDisChargeWh(cycleDataList);

                accmWh += DataParse.GetWh(cycleDataList);

                // Efficiency is discharge over charge as a percentage, e.g. charge 2.0 Ah and
                // discharge −1.9 Ah give 95. A cycle with no charge gets 0.
                double cycEff = (cycChgQ == 0 ? 0 : (Math.Abs(cycDChgQ) / cycChgQ) * 100);
                double cycEnergyEff = (cycChgWh == 0 ? 0 : (Math.Abs(cycDChgWh) / cycChgWh) * 100);
                double maxVoltage = DataParse.GetMaxV(cycleDataList);
                double minVoltage = DataParse.GetMinV(cycleDataList);
                double chgAvgV = DataParse.GetChargeVAvg(cycleDataList);
                double dchgAvgV = DataParse.GetDisChargeVAvg(cycleDataList);
                double cycAvgV = DataParse.GetVAvg(cycleDataList);
                double chgLastV = DataParse.GetChargeLastV(cycleDataList);
                double dchgLastV = DataParse.GetDisChargeLastV(cycleDataList);
                // Example: ChgQ 2.0 Ah with weight 0.01 gives 200. DChgQs keeps the sign of the
                // discharge sum until Math.Abs is applied further down.
                double cycChgQs = weight == 0 ? 0 : cycChgQ / weight;
                double cycDChgQs = weight == 0 ? 0 : cycDChgQ / weight;
                double diffAccmQ_Q0 = accmQ - cycle1Q;
                double cycChgPwr = DataParse.GetChargePwr(cycleDataList);
                double cycDChgPwr = DataParse.GetDischargePwr(cycleDataList);

                UnitReportCycleData tData = new UnitReportCycleData();
                tData.CycleNo = cycle;
                tData.ChgQ = unitCoulomb ? cycChgQ * 3600 : cycChgQ;
                // Discharge charge, energy and per-weight values are stored as magnitudes. AccQ
                // and AccEgy keep the sign of the net sum.
                tData.DChgQ = Math.Abs(unitCoulomb ? cycDChgQ * 3600 : cycDChgQ);
                tData.AccQ = unitCoulomb ? accmQ * 3600 : accmQ;
                tData.ChgEgy = cycChgWh;
                tData.DChgEgy = Math.Abs(cycDChgWh);
                tData.AccEgy = accmWh;
                tData.CoulEff = cycEff;
                tData.EgyEff = cycEnergyEff;
                tData.MaxV = maxVoltage;
                tData.MinV = minVoltage;
                tData.ChgVAvg = chgAvgV;
                tData.DChgVAvg = dchgAvgV;
                tData.VAvg = cycAvgV;
                tData.ChgLastV = chgLastV;
                tData.DChgLastV = dchgLastV;
                // Per-weight charge and AccQ_Q0 get the same 3600 factor as the other charge
                // fields when unitCoulomb is set.
                tData.ChgQs = unitCoulomb ? cycChgQs * 3600 : cycChgQs;
                tData.DChgQs = Math.Abs(unitCoulomb ? cycDChgQs * 3600 : cycDChgQs);
                tData.AccQ_Q0 = unitCoulomb ? diffAccmQ_Q0 * 3600 : diffAccmQ_Q0;
                tData.ChgPwr = cycChgPwr;
                tData.DchgPwr = cycDChgPwr;

                // Filtering happens after the row is computed, so running totals still include
                // cycles that are not returned.
                if (cycFilter == null)
                {
                    dList.Add(tData);
                }
                else if (cycFilter.Contains((uint)tData.CycleNo))
                {
                    dList.Add(tData);
                }
            }

            return dList;
        }

        /// <summary>
        /// Format 0 gives days:hh:mm:ss.fff, e.g. 1 day 2 h 3 min 4.005 s becomes "1:02:03:04.005".
        /// Formats 1 and default give total seconds with five decimals, so 90.5 s becomes
        /// "90.50000". Format 2 gives exponent form, "9.050E+001".
        /// </summary>
        private static string GetTimeSpanString(TimeSpan ts, int timeFormat)
        {
            string sTime = string.Empty;

            switch (timeFormat)
            {
                case 0:
                    sTime = string.Format(CultureInfo.InvariantCulture, "{0}:{1:D2}:{2:D2}:{3:D2}.{4:D3}",
                                                ts.Days, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                    break;
                case 1:
                    sTime = string.Format(CultureInfo.InvariantCulture, "{0:F5}", ts.TotalSeconds);
                    break;
                case 2:
                    sTime = string.Format(CultureInfo.InvariantCulture, "{0:E3}", ts.TotalSeconds);
                    break;
                default:
                    sTime = string.Format(CultureInfo.InvariantCulture, "{0:F5}", ts.TotalSeconds);
                    break;
            }

            return sTime;
        }

        /// <summary>
        /// These statics carry step tracking and buffered voltages from one call of
        /// GetGeneralUnitTextArray to the next. They are shared by every caller in the process.
        /// </summary>
        private static int _prevStep = -1;
        private static bool _newStep = false;
        private static List<double> _vData = new List<double>();

        /// <summary>
        /// General data string array 를 만든다.
        /// </summary>
        /// <param name="index">순서에 따른 data index</param>
        /// <param name="urgd">data object</param>
        /// <param name="delimiter">문자 구분 enum</param>
        /// <param name="irstep">step 별 IR 계산 정보 dic</param>
        /// <param name="timeFormat">시간 표시 형식</param>
        /// <returns></returns>
        public static string[] GetGeneralUnitTextArray(int index, UnitReportGeneralData urgd,
                                                         DataFile.eDelimiter delimiter,
                                                         Dictionary<int, object> irstep,
                                                         int timeFormat = 1)
        {
            #region V_IR

            // irstep maps a step number to an object[]. Element 0 must be a boxed double, used as
            // the divisor. Element 1 must be a boxed int, the buffered-sample count that triggers
            // the calculation. Any other boxed type makes the casts throw.
            bool isV = false;
            double v_ir = 0;

            // Index 0 forces a new step, so leftover state from an earlier export with the same
            // step number does not continue the buffer.
            if (index == 0 || _prevStep != urgd.StepNo)
            {
                _newStep = true;
                _prevStep = urgd.StepNo;
            }

            if (irstep != null && irstep.ContainsKey(urgd.StepNo))
            {
                object[] objs = (object[])irstep[urgd.StepNo];

                int msec = (int)objs[1];

                // The buffer is cleared only when the first sample of a step listed in irstep
                // arrives. For other steps the flag stays set and _vData is left untouched.
                if (_newStep)
                {
                    _vData.Clear();
                    _newStep = false;
                }

                _vData.Add(urgd.Voltage);

                // Once the buffer reaches the threshold, every further sample of the step
                // recomputes the value over the whole growing buffer. Before that point the column
                // is left empty.
                if (_vData.Count >= msec)
                {
                    double i = (double)objs[0];
                    // The value averages the differences of index pairs (1,2), (3,4), …, each
                    // divided by element 0. With 6 buffered voltages j is 2. For example, voltages
                    // 3.00, 3.10, 3.00, 3.12, 3.02 with a divisor of 0.5 give (0.2 + 0.2) / 2 =
                    // 0.2.
                    int j = ((_vData.Count - 2) / 2);

                    double sum = 0;
                    int _idx = 1;
                    for (int k = 0; k < j; k++)
                    {
                        sum += ((_vData[_idx] - _vData[_idx + 1]) / i); // DV/DI
                        _idx += 2;
                    }

                    v_ir = sum / j;

                    isV = true;
                }
            }

            #endregion

            List<string> sList = new List<string>();

            string format = "{0:E5}";

            // Index, cycle and step are written one-based. The value in the ninth column is the
            // one computed above, or an empty string.
            sList.Add((index + 1).ToString(CultureInfo.InvariantCulture));
            sList.Add(GetTimeSpanString(urgd.TestTime, timeFormat));
            sList.Add((urgd.CycleNo + 1).ToString(CultureInfo.InvariantCulture));
            sList.Add(GetTimeSpanString(urgd.CycleTime, timeFormat));
            sList.Add((urgd.StepNo + 1).ToString(CultureInfo.InvariantCulture));
            sList.Add(GetTimeSpanString(urgd.StepTime, timeFormat));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Current));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Voltage));
            if (isV)
            {
                sList.Add(string.Format(CultureInfo.InvariantCulture, format, v_ir));
            }
            else
            {
                sList.Add("");
            }
            // Auxs must hold at least three values, or indexing throws. Temperature is written
            // with two decimals, and the other measured values in E5 exponent form.
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Auxs[0]));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Auxs[1]));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Auxs[2]));
            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F2}", urgd.Temperature));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Ocp));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Power));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.Load));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.AccQ));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urgd.AbsQ));
            sList.Add(urgd.Range);

            return sList.ToArray();
        }


        /// <summary>
        /// Cycle data string array 를 만든다.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="urcd"></param>
        /// <returns></returns>
        public static string[] GetCycleUnitTextArray(int index, UnitReportCycleData urcd)
        {
            // Writes fifteen columns. MinV, the voltage averages, AccQ_Q0 and the power figures
            // computed in GetCycleDataList are not among them. Efficiencies use three fixed
            // decimals, so 95 becomes "95.000".
            List<string> sList = new List<string>();

            string format = "{0:E5}";

            sList.Add((index + 1).ToString(CultureInfo.InvariantCulture));
            sList.Add((urcd.CycleNo + 1).ToString(CultureInfo.InvariantCulture));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.ChgQ));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.DChgQ));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.AccQ));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.ChgEgy));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.DChgEgy));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.AccEgy));
            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F3}", urcd.CoulEff));
            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F3}", urcd.EgyEff));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.MaxV));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.ChgLastV));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.DChgLastV));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.ChgQs));
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, urcd.DChgQs));

            return sList.ToArray();
        }


        /// <summary>
        /// EIS data  string array 를 만든다.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="used"></param>
        /// <returns></returns>
        public static string[] GetEisUnitTextArray(int index, UnitSMEisData used, int timeFormat = 1)
        {
            // Writes 23 columns: four index/time pairs, frequency with three decimals, impedance
            // and DC/AC values in E5 form, temperature with one decimal, three aux values and the
            // setting text. Aux must hold at least three values.
            List<string> sList = new List<string>();

            string format = "{0:E5}";

            sList.Add((index + 1).ToString(CultureInfo.InvariantCulture));                      // index
            sList.Add(GetTimeSpanString(used.TestTime, timeFormat));                            // Testing time (Hour:Min:Sec:MSec)
            sList.Add((used.FileNo + 1).ToString(CultureInfo.InvariantCulture));                // File number
            sList.Add(GetTimeSpanString(used.FileTime, timeFormat));                            // File time (Hour:Min:Sec:MSec)
            sList.Add((used.CycleNo + 1).ToString(CultureInfo.InvariantCulture));               // Cycle number, 시험 실행 중 계속 증가하는 cycle number
            sList.Add(GetTimeSpanString(used.CycleTime, timeFormat));                           // Cycling time (Hour:Min:Sec:MSec)
            sList.Add((used.StepNo + 1).ToString(CultureInfo.InvariantCulture));                // Step number, 각 step 별로 증가, step이 바뀌면 1로 초기화
            sList.Add(GetTimeSpanString(used.StepTime, timeFormat));                            // Step time (Hour:Min:Sec:MSec)

            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F3}", used.Frequency));   // Freg (Hz)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Zre));           // Zre (ohm)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Zim));           // Zim (ohm)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Zmag));          // Z mag (ohm)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.ZPhase));        // Zphase (deg°)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Vdc));           // Voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Idc));           // Current (A)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Vac));           // Ac Voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Iac));           // Ac Current (A)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Eoc));           // Eoc (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F1}", used.Temperature)); // Temperature (℃)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Aux[0]));        // Aux voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Aux[1]));        // Aux voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format, used.Aux[2]));        // Aux voltage (V)

            sList.Add(used.Setting);                                                            // Step setting values

            return sList.ToArray();
        }

        /// <summary>
        /// Produces the same 23 columns as the overload above. The only difference in output is
        /// temperature, which is written with two decimals instead of one.
        /// </summary>
        public static string[] GetEisUnitTextArray(int index, UnitSMEisData used, eFormat format, int timeFormat = 1)
        {
            List<string> sList = new List<string>();

            string format1 = "{0:E5}";
            string format2 = "{0:E5}";

            sList.Add((index + 1).ToString(CultureInfo.InvariantCulture));                      // index
            sList.Add(GetTimeSpanString(used.TestTime, timeFormat));                            // Testing time (Hour:Min:Sec:MSec)
            sList.Add((used.FileNo + 1).ToString(CultureInfo.InvariantCulture));                // File number
            sList.Add(GetTimeSpanString(used.FileTime, timeFormat));                            // File time (Hour:Min:Sec:MSec)
            sList.Add((used.CycleNo + 1).ToString(CultureInfo.InvariantCulture));               // Cycle number, 시험 실행 중 계속 증가하는 cycle number
            sList.Add(GetTimeSpanString(used.CycleTime, timeFormat));                           // Cycling time (Hour:Min:Sec:MSec)
            sList.Add((used.StepNo + 1).ToString(CultureInfo.InvariantCulture));                // Step number, 각 step 별로 증가, step이 바뀌면 1로 초기화
            sList.Add(GetTimeSpanString(used.StepTime, timeFormat));                            // Step time (Hour:Min:Sec:MSec)

            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F3}", used.Frequency));   // Freg (Hz)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Zre));          // Zre (ohm)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Zim));          // Zim (ohm)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Zmag));         // Z mag (ohm)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.ZPhase));       // Zphase (deg°)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format2, used.Vdc));          // Voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Idc));          // Current (A)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Vac));          // Ac Voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Iac));          // Ac Current (A)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format2, used.Eoc));          // Eoc (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, "{0:F2}", used.Temperature)); // Temperature (℃)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Aux[0]));        // Aux voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Aux[1]));        // Aux voltage (V)
            sList.Add(string.Format(CultureInfo.InvariantCulture, format1, used.Aux[2]));        // Aux voltage (V)

            sList.Add(used.Setting);                                                            // Step setting values

            return sList.ToArray();
        }

        /// <summary>
        /// General data object array 를 만든다.
        /// </summary>
        /// <param name="index">순서에 따른 data index</param>
        /// <param name="urgd">data  object</param>
        /// <returns></returns>
        public static object[] GetUnitObjArray(int index, UnitReportGeneralData urgd)
        {
            // Returns the same values as the general text array as raw typed objects. TimeSpans
            // are left unformatted and there is no IR column, so this array has 18 entries against
            // the text array's 19.
            return new List<object>
            {
                (index + 1),
                urgd.TestTime,
                (urgd.CycleNo + 1),
                urgd.CycleTime,
                (urgd.StepNo + 1),
                urgd.StepTime,
                urgd.Current,
                urgd.Voltage,
                urgd.Auxs[0],
                urgd.Auxs[1],
                urgd.Auxs[2],
                urgd.Temperature,
                urgd.Ocp,
                urgd.Power,
                urgd.Load,
                urgd.AccQ,
                urgd.AbsQ,
                urgd.Range
            }.ToArray();
        }


        /// <summary>
        /// Cycle data object array 를 만든다.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="urcd"></param>
        /// <returns></returns>
        public static object[] GetUnitObjArray(int index, UnitReportCycleData urcd)
        {
            // Unlike the cycle text array, no running index is included: the cycle number comes
            // first, and the array has 14 entries.
            return new List<object>
            {
                (urcd.CycleNo + 1),
                urcd.ChgQ,
                urcd.DChgQ,
                urcd.AccQ,
                urcd.ChgEgy,
                urcd.DChgEgy,
                urcd.AccEgy,
                urcd.CoulEff,
                urcd.EgyEff,
                urcd.MaxV,
                urcd.ChgLastV,
                urcd.DChgLastV,
                urcd.ChgQs,
                urcd.DChgQs,
            }.ToArray();
        }


        /// <summary>
        /// EIS data  object array 를 만든다.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="used"></param>
        /// <returns></returns>
        public static object[] GetUnitObjArray(int index, UnitSMEisData used)
        {
            // Returns 21 raw values. Vac and Iac, which the EIS text arrays include, are not part
            // of this array.
            return new List<object>
            {
                (index + 1),                  // index
                used.TestTime,          // Testing time (Hour:Min:Sec:MSec)
                (used.FileNo + 1),            // File number
                used.FileTime,          // File time (Hour:Min:Sec:MSec)
                (used.CycleNo + 1),  // Cycle number, 시험 실행 중 계속 증가하는 cycle number
                used.CycleTime,         // Cycling time (Hour:Min:Sec:MSec)
                (used.StepNo + 1),   // Step number, 각 step 별로 증가, step이 바뀌면 1로 초기화
                used.StepTime,          // Step time (Hour:Min:Sec:MSec)

                used.Frequency,
                used.Zre,               // Zre (ohm)
                used.Zim,               // Zim (ohm)
                used.Zmag,              // Z mag (ohm)
                used.ZPhase,            // Zphase (deg°),
                used.Vdc,               // Voltage (V)
                used.Idc,               // Current (A)
                used.Eoc,               // Eoc (V)
                used.Temperature,       // Temperature (℃)
                used.Aux[0],            // Aux voltage (V)
                used.Aux[1],            // Aux voltage (V)
                used.Aux[2],            // Aux voltage (V)
                used.Setting,          // Step setting values

            }.ToArray();
        }

        /// <summary>
        /// Keeps only the UnitReportGeneralData elements, in list order. When the header says
        /// charge is stored in coulombs but the caller wants ampere-hours, the five charge fields
        /// are divided by 3600 (AccQ 1800 becomes 0.5); the reverse case multiplies them. Matching
        /// units and all energy fields are left as stored. header is read only once a matching
        /// element is found.
        /// </summary>
        public static List<UnitReportGeneralData> GetGeneralDataListInReportList(List<object> objList, DataFileHeader header, bool unitCoulomb)
        {
            List<UnitReportGeneralData> dataList = new List<UnitReportGeneralData>();
            for (int i = 0; i < objList.Count; i++)
            {
                if (objList[i] is UnitReportGeneralData)
                {
                    UnitReportGeneralData urgd = (UnitReportGeneralData)objList[i];
                    if (header.UnitCoulomb && !unitCoulomb)
                    {
                        urgd.AbsQ /= 3600;
                        urgd.AccAbsQ /= 3600;
                        urgd.AccQ /= 3600;
                        urgd.ChgQ /= 3600;
                        urgd.DchgQ /= 3600;
                    }
                    else if (!header.UnitCoulomb & unitCoulomb)
                    {
                        urgd.AbsQ *= 3600;
                        urgd.AccAbsQ *= 3600;
                        urgd.AccQ *= 3600;
                        urgd.ChgQ *= 3600;
                        urgd.DchgQ *= 3600;
                    }
                    dataList.Add((UnitReportGeneralData)objList[i]);
                }
            }
            return dataList;
        }

        /// <summary>
        /// Works like the general version, but also rescales AccQ_Q0 and the two per-weight charge
        /// fields, ChgQs and DChgQs.
        /// </summary>
        public static List<UnitReportCycleData> GetCycleDataListInReportList(List<object> objList, DataFileHeader header, bool unitCoulomb)
        {
            List<UnitReportCycleData> dataList = new List<UnitReportCycleData>();
            for (int i = 0; i < objList.Count; i++)
            {
                if (objList[i] is UnitReportCycleData)
                {
                    UnitReportCycleData urcd = (UnitReportCycleData)objList[i];
                    if (header.UnitCoulomb && !unitCoulomb)
                    {
                        urcd.AccQ /= 3600;
                        urcd.AccQ_Q0 /= 3600;
                        urcd.ChgQ /= 3600;
                        urcd.ChgQs /= 3600;
                        urcd.DChgQ /= 3600;
                        urcd.DChgQs /= 3600;
                    }
                    else if (!header.UnitCoulomb & unitCoulomb)
                    {
                        urcd.AccQ *= 3600;
                        urcd.AccQ_Q0 *= 3600;
                        urcd.ChgQ *= 3600;
                        urcd.ChgQs *= 3600;
                        urcd.DChgQ *= 3600;
                        urcd.DChgQs *= 3600;
                    }
                    dataList.Add((UnitReportCycleData)objList[i]);
                }
            }

            return dataList;
        }

        public enum eExcelFormat
        {
            Excel2003 = 0,
            Excel2007 = 1,
        }

        /// <summary>
        /// CycleData shares the value 1 with Cycle, so the two names are interchangeable in
        /// comparisons and switches.
        /// </summary>
        public enum eDataFormat
        {
            General = 0,
            Cycle = 1,
            Eis = 2,
            CycleData = Cycle,
            None = -1,
        }

        public enum eDataStringType
        {
            Number = 0,
            Time = 1,
            Exponent = 2,
        }

        /// <summary>
        /// EIS shares the value 5 with ZSharpData, so the two compare equal and cannot be separate
        /// cases in one switch.
        /// </summary>
        public enum eFormat
        {
            RawData = 0,        // *.pcwbcap
            ReportData = 1,     // *.pcwbrdt
            RfdData = 2,        // *.rfd GP Force File
            SmData = 3,         // *.pbcap
            WdfData = 4,        // *.wdf Solatron Sweep Data File
            ZSharpData = 5,     // *.zSharp Zahner Auto Transfer File
            ZmfData = 6,        // *.zmf Zahner Sweep/Single sine Data File
            EIS = ZSharpData,   // test info only, no schedule
            OCV = 7,
        }

        public enum eDelimiter
        {
            Tab = 0,
            Comma = 1,
            Space = 2,
        }

        /// <summary>
        /// The byte base type matters in ReadBinary: a value read as a byte can be unboxed straight
        /// into this enum, while one read as any other type throws there.
        /// </summary>
        public enum eDevRunStatus : byte
        {
            FirstInit = 0,
            FirstDelay = 1,
            Delay = 2,
            Init = 3,
            Ready = 4,
            Running = 5,
            Pause = 6,
            Stop = 7,
            Finish = 8,
            Safety = 9,
            ReRun = 10,
            None = 11,
        }

        public enum eRunningStatus : byte
        {
            Ctrl = 0,
            CellOnDelay = 1,
            RangeDelay = 2,
        }

        /// <summary>
        /// REST is the state GetGeneralDataList checks so that absCap is held steady during rest
        /// periods.
        /// </summary>
        public enum eCellStatus : byte
        {
            IDLE = 0,
            REST = 1,
            STBY = 2,
            CHG = 3,
            DCHG = 4,
            FAIL = 5,
            SAFETY = 6,
            NONE = 7,
        }

        #region 미사용
        /// <summary>
        /// Reads one record whose field order and types follow binheader.ColumnList. It returns 0
        /// on success. On an IOException, including reading past the end, it returns −1 and rewinds
        /// the stream to the record start, so the next call starts again at the same record. At end
        /// of stream or on any other failure it returns −2.
        /// </summary>
        public static int ReadBinary(FileStream fs, DataHeader binheader, out UnitRawData urd)
        {
            // 에러 발생시를 대비한 position 저장
            long posError = fs.Position;

            try
            {
                urd = new UnitRawData();
                // The reader is not disposed, because disposing a BinaryReader closes the
                // FileStream it wraps.
                BinaryReader br = new BinaryReader(fs);

                // At exactly the end of the stream this returns −2 with urd set to an empty
                // record, not null.
                if (fs.Length == fs.Position)
                {
                    return -2;
                }

                for (int i = 0; i < binheader.ColumnList.Count; i++)
                {
                    object val = null;

                    // A column type outside these five reads nothing and leaves val null. The
                    // switch below then throws or assigns null, which lands in the catch for −2.
                    if (binheader.ColumnList[i].DataType == typeof(int))
                    {
                        val = br.ReadInt32();
                    }
                    else if (binheader.ColumnList[i].DataType == typeof(long))
                    {
                        val = br.ReadInt64();
                    }
                    else if (binheader.ColumnList[i].DataType == typeof(byte))
                    {
                        val = br.ReadByte();
                    }
                    else if (binheader.ColumnList[i].DataType == typeof(string))
                    {
                        val = br.ReadString();
                    }
                    else if (binheader.ColumnList[i].DataType == typeof(double))
                    {
                        val = br.ReadDouble();
                    }


                    // Columns with names not listed here still consume their bytes but are
                    // dropped. Each cast expects the exact boxed type, e.g. time columns must be
                    // long tick counts.
                    switch (binheader.ColumnList[i].Name)
                    {
                        case "CHANNEL":
                            urd.Channel = (int)val;
                            break;
                        case "TEST TIME":
                            urd.TestTime = new TimeSpan((long)val);
                            break;
                        case "STEP TIME":
                            urd.StepTime = new TimeSpan((long)val);
                            break;
                        case "CYCLE TIME":
                            urd.CycleTime = new TimeSpan((long)val);
                            break;
                        case "STEP INDEX":
                            urd.StepIndex = (int)val;
                            break;
                        case "TOTAL STEP":
                            urd.TotalStep = (int)val;
                            break;
                        case "CYCLE INDEX":
                            urd.CycleIndex = (int)val;
                            break;
                        case "RUN STATUS":
                            urd.RunStatus = (eDevRunStatus)val;
                            break;
                        case "RUNNING STATUS":
                            urd.RunningStatus = (eRunningStatus)val;
                            break;
                        case "CELL STATUS":
                            urd.CellStatus = (eCellStatus)val;
                            break;
                        case "I RANGE INDEX":
                            urd.IRange = (int)val;
                            break;
                        case "I RANGE":
                            urd.IRangeString = (string)val;
                            break;
                        case "VOLTAGE":
                            urd.Voltage = (double)val;
                            break;
                        case "CURRENT":
                            urd.Current = (double)val;
                            break;
                        case "AUX. VOLTAGE":
                            urd.Auxiliary = (double)val;
                            break;
                        case "TEMPERATURE":
                            urd.Temperature = (double)val;
                            break;
                        case "OCP":
                            urd.Ocp = (double)val;
                            break;
                    }
                }
            }
            catch (IOException)
            {
                urd = null;

                // 파일의 끝을 넘어가면 이전 위치로 이동
                fs.Position = posError;

                return -1;
            }
            catch (Exception)
            {
                urd = null;

                return -2;
            }

            return 0;
        }


        /// <summary>
        /// Deserializes a DataHeader from the stream's current position with BinaryFormatter. The
        /// binder decides which type each serialized type name resolves to. Any failure returns
        /// null, and the stream position may already have moved.
        /// </summary>
        public static DataHeader ReadHeader(FileStream fs)
        {
            DataHeader header = null;

            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new PreMergeToMergedDeserializationBinder();
                header = (DataHeader)bf.Deserialize(fs);
            }
            catch (Exception)
            {
                return null;
            }

            return header;
        }
        #endregion

        #endregion
    }
}
