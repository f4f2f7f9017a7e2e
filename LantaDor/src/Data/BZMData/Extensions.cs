/*
 * Static helpers that copy a dictionary into key order, read an enum value's DescriptionAttribute
 * text by reflection in two ways, and round a double to a number of significant digits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Globalization;

namespace LantaDor.Data.BZMData
{
    public static class Extensions
    {
        /// <summary>
        /// The SortedDictionary orders keys with Comparer&lt;TKey&gt;.Default, so a custom comparer
        /// on the source dictionary is not carried over.
        /// </summary>
        public static SortedDictionary<TKey, TValue> ToSortedDictionary<TKey, TValue>(this Dictionary<TKey, TValue> map)
        {
            return new SortedDictionary<TKey, TValue>(map);
        }

        /// <summary>
        /// Get the DescriptionAttribute of the passed enum
        /// </summary>
        public static string GetEnumDescription(Enum en)
        {
            string description = "";

            // An undefined value such as (MyEnum)99 turns into a numeric string that matches no
            // member, so the result stays "".
            System.Reflection.MemberInfo[] memberInfo = en.GetType().GetMember(en.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    description = ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return description;
        }

        /// <summary>
        /// Get the DescriptionAttribute of the passed enum
        /// </summary>
        public static string GetDescription<T>(this T e) where T : IConvertible
        {
            if (e is Enum)
            {
                Type type = e.GetType();
                // Each value is unboxed as int, so the enum must have int as its underlying type.
                // A non-enum T skips the loop and returns string.Empty.
                foreach (int val in System.Enum.GetValues(type))
                {
                    if (val == e.ToInt32(CultureInfo.InvariantCulture))
                    {
                        var descriptionAttribute =
                            type.GetMember(type.GetEnumName(val))[0].GetCustomAttributes(typeof(DescriptionAttribute),
                                false).FirstOrDefault() as DescriptionAttribute;
                        if (descriptionAttribute != null)
                        {
                            return descriptionAttribute.Description;
                        }
                    }
                }
            }
            return string.Empty;
        }

        public static double RoundToSignificantDigits(this double d, int digits)
        {
            if (d == 0)
                return 0;

            // For d = 1234.5 and 2 digits, the scale is 10^(3+1) = 10000, so 0.12345 rounds to
            // 0.12 and the result is 1200.
            double scale = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(d))) + 1);
            return scale * Math.Round(d / scale, digits);
        }
    }
}
