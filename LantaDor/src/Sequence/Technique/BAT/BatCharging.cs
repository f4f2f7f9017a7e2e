/*
 * Holds the settings for one charge phase of a battery cycle: a drive type and its value, several
 * limits each paired with an enable flag, a cutoff voltage and a rest period. The constructor
 * fills in working defaults, and ToString builds a short summary using the shared
 * Battery.ChargeTypeString table.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class BatCharging
    {
        public eChargeType ChargeType { get; set; }
        public double Value { get; set; }
        public Boolean LimitTimeEnable { get; set; }
        public TimeSpan LimitTime { get; set; }
        public Boolean LimitVoltEnable { get; set; }
        public Double LimitVolt { get; set; }
        public Boolean LimitMinusdVEnable { get; set; }
        public eLimitType LimitType { get; set; }
        public Double LimitMinusdV { get; set; }
        public Double LimitC { get; set; }
        public Boolean LimitTempEnable { get; set; }
        public Double LimitTemp { get; set; }
        public Boolean LimitCapEnable { get; set; }
        public Double LimitCap { get; set; }
        public Boolean CutoffVEnable { get; set; }
     
        public Double CutoffV { get; set; }
        public Boolean RestEnable { get; set; }
        public TimeSpan RestTime { get; set; }

        /// <summary>
        /// Defaults: 0.1 in Amp mode, with the voltage limit (1.6) and the minus-dV limit (0.1)
        /// both on and a one-minute rest on; the one-minute time limit is stored but off.
        /// </summary>
        public BatCharging()
        {
            ChargeType = eChargeType.Amp;
            Value = 0.1;
            LimitTimeEnable = false;
            LimitTime = new TimeSpan(0, 1, 0);
            LimitVoltEnable = true;
            LimitVolt = 1.6;
            LimitMinusdVEnable = true;
            LimitType = eLimitType.I;
            LimitMinusdV = 0.1;
            LimitC = 1;
            LimitTempEnable = false;
            LimitTemp = 100;
            LimitCapEnable = false;
            LimitCap = 0;
            CutoffVEnable = false;
            CutoffV = 0.0;
            RestEnable = true;
            RestTime = new TimeSpan(0, 1, 0);
        }

        /// <summary>
        /// Takes column 0 of the row picked by ChargeType cast to byte, so a byte value of 4 or
        /// more throws IndexOutOfRangeException. The volt part always shows LimitVolt, even when
        /// LimitVoltEnable is false.
        /// </summary>
        public override string ToString()
        {
            String Str;
            Str = String.Empty;
            Str += string.Format("{0}={1}", Battery.ChargeTypeString[(byte)ChargeType, 0], CommonLib.CoTypeString.DoubleToString(Value, 4));
            Str += ", ";
            Str += string.Format("{0}={1}", "volt", CommonLib.CoTypeString.DoubleToString(LimitVolt, 4));            return Str;
        }
    }
}
