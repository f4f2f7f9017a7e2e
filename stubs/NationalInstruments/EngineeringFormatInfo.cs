// Stand-in for the National Instruments engineering number format (NationalInstruments.EngineeringFormatInfo),
// written from what CommonLib and QuavaDor call: Default, MicroSymbol and TryParse("s", ...) reading
// numbers with an SI prefix ("1.5m", "10u", "2k"), with or without a unit after the prefix ("1.50mA").
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NationalInstruments
{
    public class EngineeringFormatInfo
    {
        internal const string Prefixes = "yzafpn\u00B5mkMGTPEZY";
        internal static readonly int[] Exponents = { -24, -21, -18, -15, -12, -9, -6, -3, 3, 6, 9, 12, 15, 18, 21, 24 };

        public static EngineeringFormatInfo Default { get; } = new EngineeringFormatInfo();

        public string MicroSymbol { get { return "\u00B5"; } }

        /// <summary>
        /// Reads "number[prefix][unit]": a plain decimal number (no exponent part), then at most one
        /// SI prefix, then letters only (the unit). False for anything else.
        /// </summary>
        public bool TryParse(string format, string text, IFormatProvider provider, out double result)
        {
            result = 0.0;
            if (text == null)
                return false;
            NumberFormatInfo nfi = NumberFormatInfo.GetInstance(provider);
            string dec = Regex.Escape(nfi.NumberDecimalSeparator);
            Match m = Regex.Match(text, @"^\s*([+-]?(?:\d+(?:" + dec + @"\d*)?|" + dec + @"\d+))\s*(\p{L}*)\s*$");
            if (!m.Success)
                return false;
            if (!double.TryParse(m.Groups[1].Value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, nfi, out result))
                return false;
            string tail = m.Groups[2].Value;
            if (tail.Length > 0)
            {
                int i = Prefixes.IndexOf(tail[0] == 'u' ? '\u00B5' : tail[0]);
                // A first letter that is no prefix starts the unit ("2V").
                if (i >= 0)
                    result *= Math.Pow(10, Exponents[i]);
            }
            return true;
        }
    }
}
