// Stand-in for the National Instruments number format (NationalInstruments.UI.FormatString and FormatStringMode),
// written from what CommonLib and QuavaDor call: FormatDouble with an "S<n>" format gives the value scaled to an
// SI prefix with n decimals ("1.50k", "10.00m"), text that EngineeringFormatInfo.TryParse reads back.
// Other formats are handed to double.ToString.
using System;
using System.Globalization;

namespace NationalInstruments.UI
{
    public enum FormatStringMode
    {
        Standard,
        CustomNumeric,
    }

    public class FormatString
    {
        public string Format { get; set; }

        public FormatString(FormatStringMode mode, string format)
        {
            Format = format;
        }

        public string FormatDouble(double value)
        {
            int digits;
            if (Format == null || Format.Length < 2 || char.ToUpperInvariant(Format[0]) != 'S' || !int.TryParse(Format.Substring(1), out digits))
                return value.ToString(Format, CultureInfo.CurrentCulture);
            string fmt = "F" + digits;
            if (value == 0.0 || double.IsNaN(value) || double.IsInfinity(value))
                return value.ToString(fmt, CultureInfo.CurrentCulture);
            int exp = (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3) * 3;
            exp = Math.Max(-24, Math.Min(24, exp));
            double mant = value / Math.Pow(10, exp);
            // Rounding can carry the mantissa to 1000 ("999.996" with 2 decimals): move to the next prefix.
            if (Math.Abs(Math.Round(mant, digits)) >= 1000.0 && exp < 24)
            {
                exp += 3;
                mant = value / Math.Pow(10, exp);
            }
            string prefix = exp == 0 ? string.Empty : NationalInstruments.EngineeringFormatInfo.Prefixes[Array.IndexOf(NationalInstruments.EngineeringFormatInfo.Exponents, exp)].ToString();
            return mant.ToString(fmt, CultureInfo.CurrentCulture) + prefix;
        }
    }
}
