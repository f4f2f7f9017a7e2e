/*
 * Holds the settings for one discharge phase of a battery cycle: a drive type and its value,
 * enable-flagged limits on time, voltage, current and capacity, a cutoff voltage, a pulse flag and
 * a rest period. The constructor sets defaults, and ToString summarises the drive value and, when
 * enabled, the cutoff voltage, using Battery.ChargeTypeString.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class BatDischarging
    {
        public eChargeType ChargeType { get; set; }
        public double Value { get; set; }
        public Boolean LimitTimeEnable { get; set; }
        public TimeSpan LimitTime { get; set; }
        public Boolean LimitVoltEnable { get; set; }
        public Double LimitVolt { get; set; }
        public Boolean LimitIEnable { get; set; }
        public eLimitType LimitType { get; set; }
        public Double LimitI { get; set; }
        public Double LimitC { get; set; }
        public Double LimitCRate { get; set; }
        public Boolean LimitCapEnable { get; set; }
        public Double LimitCap { get; set; }
        public Boolean CutoffVEnable { get; set; }
        public Double CutoffV { get; set; }
        public Boolean PulseEnable { get; set; }
        public Boolean RestEnable { get; set; }
        public TimeSpan RestTime { get; set; }

        /// <summary>
        /// Defaults leave Value at 0 and every limit off except the cutoff-voltage flag, whose
        /// CutoffV is 0, plus a one-minute rest; LimitVolt 0.8 is stored but disabled.
        /// </summary>
        public BatDischarging()
        {
            ChargeType = eChargeType.Amp;
            Value = 0;
            LimitTimeEnable = false;
            LimitTime = new TimeSpan(0, 1, 0);
            LimitVoltEnable = false;
            LimitVolt = 0.8;
            LimitIEnable = false;
            LimitType = eLimitType.I;
            LimitI = 0;
            LimitC = 1;
            LimitCapEnable = false;
            LimitCap = 0;
            CutoffVEnable = true;
            CutoffV = 0;
            PulseEnable = false;
            RestEnable = true;
            RestTime = new TimeSpan(0, 1, 0);
        }

        /// <summary>
        /// Unlike the charge summary, the volt part appears only while CutoffVEnable is true and
        /// shows CutoffV; with the defaults it gives the Amp name with 0, then volt with 0.
        /// </summary>
        public override string ToString()
        {
            String Str;
            Str = String.Empty;
            Str += string.Format("{0}={1}", Battery.ChargeTypeString[(byte)ChargeType, 0], CommonLib.CoTypeString.DoubleToString(Value, 4));            if (CutoffVEnable == true)
            {                Str += ", ";
                Str += string.Format("{0}={1}", "volt", CommonLib.CoTypeString.DoubleToString(CutoffV, 4));
            }            return Str;
        }
    }
}
