using System;
using System.Globalization;

namespace CommonLib
{
    /// <summary>
    /// Number and time texts shown in the text boxes and lists. Times: TimeToString gives "hh:mm:ss.fff"
    /// (hours not folded into days), TimeToStringIV the short form without leading zero fields or a zero
    /// fraction ("5:30", "1:02:03.5"); StringToTimeSpan reads both back.
    /// </summary>
    public static class CoTypeString
    {
        /// <summary>
        /// digits decimals ("4.20" for 2); values too small or too large for that shown with an exponent ("1.0000E-5").
        /// </summary>
        public static string DoubleToString(double value, int digits)
        {
            double abs = Math.Abs(value);
            if (value == 0.0 || double.IsNaN(value) || double.IsInfinity(value) || (abs >= Math.Pow(10, 1 - digits) && abs < 1e6))
                return value.ToString("F" + digits, CultureInfo.CurrentCulture);
            return value.ToString("0." + new string('0', digits) + "E+0", CultureInfo.CurrentCulture);
        }

        public static string DoubleToString(double value)
        {
            return DoubleToString(value, 4);
        }

        /// <summary>
        /// "10mA": the value scaled to an SI prefix, up to 3 decimals, then s2, the prefix and the unit.
        /// </summary>
        public static string ToEngineeringNotation(double value, string s2, string unit)
        {
            return EngParts(value, "0.###", s2, unit);
        }

        /// <summary>
        /// As above with a fixed number of decimals (0 gives "10mA").
        /// </summary>
        public static string ToEngineeringNotation(double value, string s2, string unit, int digits)
        {
            return EngParts(value, "F" + digits, s2, unit);
        }

        /// <summary>
        /// Result style: 3 decimals and a space before the prefixed unit ("1.234 mA"; "0.000" without a unit).
        /// </summary>
        public static string ToEngineeringNotationII(double value, string s2, string unit)
        {
            string text = EngParts(value, "F3", s2 + " ", unit);
            return text.TrimEnd();
        }

        static string EngParts(double value, string fmt, string s2, string unit)
        {
            const string prefixes = "pnµm kMGT";
            int exp = 0;
            if (value != 0.0 && !double.IsNaN(value) && !double.IsInfinity(value))
                exp = Math.Max(-12, Math.Min(12, (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3) * 3));
            double mant = value / Math.Pow(10, exp);
            if (Math.Abs(double.Parse(mant.ToString(fmt, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)) >= 1000.0 && exp < 12)
            {
                exp += 3;
                mant = value / Math.Pow(10, exp);
            }
            string prefix = exp == 0 ? string.Empty : prefixes[exp / 3 + 4].ToString();
            return mant.ToString(fmt, CultureInfo.CurrentCulture) + s2 + prefix + unit;
        }

        public static string TimeToString(TimeSpan ts)
        {
            string sign = ts < TimeSpan.Zero ? "-" : string.Empty;
            ts = ts.Duration();
            return string.Format("{0}{1:00}:{2:00}:{3:00}.{4:000}", sign, (long)ts.TotalHours, ts.Minutes, ts.Seconds, ts.Milliseconds);
        }

        public static string TimeToStringIV(TimeSpan ts)
        {
            string sign = ts < TimeSpan.Zero ? "-" : string.Empty;
            ts = ts.Duration();
            string text = (long)ts.TotalHours > 0
                ? string.Format("{0}:{1:00}:{2:00}", (long)ts.TotalHours, ts.Minutes, ts.Seconds)
                : string.Format("{0}:{1:00}", ts.Minutes, ts.Seconds);
            if (ts.Milliseconds != 0)
                text += "." + ts.Milliseconds.ToString("000").TrimEnd('0');
            return sign + text;
        }

        /// <summary>
        /// Reads "[[h:]m:]s[.fff]" (fields from the right are seconds, minutes, hours); unreadable text gives zero.
        /// </summary>
        public static TimeSpan StringToTimeSpan(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return TimeSpan.Zero;
            text = text.Trim();
            bool negative = text.StartsWith("-");
            string[] fields = text.TrimStart('-').Split(':');
            if (fields.Length > 3)
                return TimeSpan.Zero;
            double seconds = 0.0;
            double scale = 1.0;
            for (int i = fields.Length - 1; i >= 0; i--, scale *= 60.0)
            {
                double v;
                if (!double.TryParse(fields[i], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v))
                    return TimeSpan.Zero;
                seconds += v * scale;
            }
            TimeSpan ts = new TimeSpan((long)Math.Round(seconds * 1e7));
            return negative ? ts.Negate() : ts;
        }
    }
}
