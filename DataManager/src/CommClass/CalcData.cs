/*
 * Turns raw unit samples into report rows by integrating current and power over the time between
 * samples. CalcGeneralData is called once per sample, in order. It keeps per-cycle charge and
 * energy totals that reset whenever the cycle index changes, plus running totals that never reset.
 * CalcCycleData takes all samples of one cycle at once and builds a summary with totals, voltage
 * statistics, efficiencies and weight-normalized charge. Both methods add into the same _AccQ and
 * _AccWh fields, and the unitC flag multiplies charge values by 3600 to turn current-hours into
 * current-seconds.
 */
using System;
using System.Collections.Generic;

using LantaDor.Data;

namespace DataManager.CommClass
{
    public class CalcData
    {
        #region Field

        /// <summary>
        /// Starts at -1, so a first sample with any non-negative cycle index triggers the per-cycle
        /// reset in CalcGeneralData.
        /// </summary>
        int _CycleNo;
        TimeSpan _PrevTime;
        double _AccQ;
        double _AccWh;
        double _ChgWh;
        double _DischgWh;
        double _AccAbsQ;
        double _AbsQ;
        double _ChgCapacity;
        double _DischgCapacity;
        double _Weight;
        double _Q0;
        double _ChgQ0;
        double _DischgQ0;
        #endregion

        /// <summary>
        /// Write-only. While it is zero, CalcCycleData reports ChgQs and DChgQs as 0 instead of
        /// dividing.
        /// </summary>
        public double Weight
        {
            set { _Weight = value; }
        }

        public CalcData()
        {
            _CycleNo = -1;
            _AccQ = 0;
            _AccAbsQ = 0;
            _AccWh = 0;
            _AbsQ = 0;
        }

        public UnitReportGeneralData CalcGeneralData(UnitRawData urd, bool unitC = false)
        {
            // A new cycle index restarts the time base at zero and clears the per-cycle charge and
            // energy totals, while _AccQ, _AccAbsQ and _AccWh carry on across cycles.
            if (_CycleNo != urd.CycleIndex)
            {
                _CycleNo = urd.CycleIndex;
                _PrevTime = new TimeSpan();
                _ChgCapacity = 0;
                _DischgCapacity = 0;
                _ChgWh = 0;
                _DischgWh = 0;
            }

            // Rectangle integration uses this sample's values over the gap since the previous
            // sample. For example, previous CycleTime 0, now 30 minutes, Current 2 and Voltage 4
            // give hour 0.5, power 8, capacity 1 and watthour 4.
            double hour = (urd.CycleTime - _PrevTime).TotalHours;
            double power = urd.Current * urd.Voltage;
            // Zero current gives a load of 0 instead of dividing by zero.
            double load = urd.Current == 0 ? 0 : urd.Voltage / urd.Current;
            double capacity = urd.Current * hour;
            double watthour = power * hour;

            _AccQ += capacity;
            _AccAbsQ += Math.Abs(capacity);
            _AccWh += watthour;
            // Zero current lands in the charge branch but adds nothing. Discharge totals build up
            // as negative values and are reported through Math.Abs.
            if (urd.Current >= 0)
            {
                _ChgCapacity += capacity;
                _ChgWh += watthour;
            }
            else
            {
                _DischgCapacity += capacity;
                _DischgWh += watthour;
            }

            // During rest or at zero current, _AbsQ keeps its last value, so it holds the
            // magnitude of the per-cycle total for the most recent active direction.
            if (urd.CellStatus != DataFile.eCellStatus.REST && urd.Current != 0)
            {
                _AbsQ = Math.Abs(urd.Current > 0 ? _ChgCapacity : _DischgCapacity);
            }

            UnitReportGeneralData urgd = new UnitReportGeneralData(urd);
            urgd.TestTime = urd.TestTime;
            urgd.CycleNo = urd.CycleIndex;
            urgd.CycleTime = urd.CycleTime;
            urgd.StepNo = urd.StepIndex;
            urgd.TotalStep = urd.TotalStep;
            urgd.StepTime = urd.StepTime;
            urgd.Current = urd.Current;
            urgd.Voltage = urd.Voltage;
            urgd.Auxiliary = urd.Auxiliary;
            urgd.Temperature = urd.Temperature;
            urgd.Ocp = urd.Ocp;
            urgd.Range = urd.IRangeString;
            urgd.Rest = urd.CellStatus == DataFile.eCellStatus.REST;
            urgd.Power = power;
            urgd.Load = load;
            urgd.AccQ = unitC ? _AccQ * 3600 : _AccQ;
            urgd.AbsQ = unitC ? _AbsQ * 3600 : _AbsQ;
            urgd.AccAbsQ = unitC ? _AccAbsQ * 3600 : _AccAbsQ;
            urgd.AccWh = _AccWh;
            urgd.ChgPwr = urd.Current > 0 ? power : 0;
            urgd.DchgPwr = Math.Abs(urd.Current < 0 ? power : 0);
            urgd.ChgQ = unitC ? _ChgCapacity * 3600 : _ChgCapacity;
            urgd.DchgQ = Math.Abs(unitC ? _DischgCapacity * 3600 : _DischgCapacity);
            urgd.ChgWh = _ChgWh;
            urgd.DchgWh = Math.Abs(_DischgWh);
            // Stored last so that the next call measures its gap from this sample.
            _PrevTime = urd.CycleTime;

            return urgd;
        }

        // 1 Cycle 당 한번씩
        public UnitReportCycleData CalcCycleData(List<UnitRawData> urdList, bool first, bool unitC = false)
        {
            // An empty list yields null rather than a summary.
            if (urdList.Count <= 0) return null;

            // Time starts at zero for the cycle, so the first sample integrates from CycleTime
            // zero.
            TimeSpan prevtime = new TimeSpan();
            double q = 0, chgq = 0, dchgq = 0;
            double wh = 0, chgwh = 0, dchgwh = 0;
            // Seeded from the first sample. Zero-current samples count toward max, min and the
            // overall average, but not toward the charge or discharge sums.
            double maxv = urdList[0].Voltage, minv = urdList[0].Voltage;
            double vsum = 0, chgvsum = 0, dchgvsum = 0;
            double lastvchg = 0, lastvdchg = 0;
            double chgpwr = 0, dchgpwr = 0;
            int chgsum = 0, dchgsum = 0, sum = 0;
            foreach (UnitRawData urd in urdList)
            {
                double time = (urd.CycleTime - prevtime).TotalHours;
                prevtime = urd.CycleTime;

                double capacity = time == 0 ? 0 : urd.Current * time;
                double power = urd.Current * urd.Voltage;
                double energy = time == 0 ? 0 : power * time;

                q += capacity;
                wh += energy;

                maxv = Math.Max(maxv, urd.Voltage);
                minv = Math.Min(minv, urd.Voltage);

                vsum += urd.Voltage;
                sum++;

                if (urd.Current > 0)
                {
                    chgq += capacity;
                    chgwh += energy;
                    chgvsum += urd.Voltage;
                    lastvchg = urd.Voltage;
                    // The power locals are filled from the opposite branch and mapped back at the
                    // end. As a result, ChgPwr reports the last charging sample's power and
                    // DchgPwr the last discharging sample's, which is signed and negative.
                    dchgpwr = power;
                    chgsum++;
                }
                else if (urd.Current < 0)
                {
                    dchgq += capacity;
                    dchgwh += energy;
                    dchgvsum += urd.Voltage;
                    lastvdchg = urd.Voltage;
                    chgpwr = power;
                    dchgsum++;
                }
            }

            _AccQ += q;
            _AccWh += wh;
            // The sums are reused to hold averages, and each is 0 when its count is 0.
            chgvsum = chgsum > 0 ? chgvsum / chgsum : 0;
            dchgvsum = dchgsum > 0 ? dchgvsum / dchgsum : 0;
            vsum = sum > 0 ? vsum / sum : 0;
            double qs = _Weight == 0 ? 0 : chgq / _Weight;
            double disqs = _Weight == 0 ? 0 : dchgq / _Weight;

            // The first cycle's charge becomes the baseline, so AccQ_Q0 is the running total minus
            // it. If first is never true, _Q0 stays 0 and AccQ_Q0 equals AccQ.
            if (first)
            {
                _Q0 = q;
                _ChgQ0 = chgq;
                _DischgQ0 = dchgq;
            }
            double accQ = _AccQ - _Q0;

            UnitReportCycleData urcd = new UnitReportCycleData();
            urcd.CycleNo = urdList[0].CycleIndex;
            urcd.ChgQ = unitC ? chgq * 3600 : chgq;
            urcd.DChgQ = Math.Abs(unitC ? dchgq * 3600 : dchgq);
            urcd.AccQ = unitC ? _AccQ * 3600 : _AccQ;
            urcd.ChgEgy = chgwh;
            urcd.DChgEgy = Math.Abs(dchgwh);
            urcd.AccEgy = _AccWh;
            // Efficiencies are percentages and are 0 when there is no charge. For example, chgq 2
            // and dchgq -1.9 give 95.
            urcd.CoulEff = chgq == 0 ? 0 : Math.Abs(dchgq) / chgq * 100;
            urcd.EgyEff = chgwh == 0 ? 0 : Math.Abs(dchgwh) / chgwh * 100;
            urcd.MaxV = maxv;
            urcd.MinV = minv;
            urcd.ChgVAvg = chgvsum;
            urcd.DChgVAvg = dchgvsum;
            urcd.VAvg = vsum;
            urcd.ChgLastV = lastvchg;
            urcd.DChgLastV = lastvdchg;
            urcd.ChgQs = unitC ? qs * 3600 : qs;
            urcd.DChgQs = Math.Abs(unitC ? disqs * 3600 : disqs);
            urcd.AccQ_Q0 = unitC ? accQ * 3600 : accQ;
            urcd.ChgPwr = dchgpwr;
            urcd.DchgPwr = chgpwr;

            return urcd;
        }
    }
}
