// Stand-in for the National Instruments value converter (NationalInstruments.DataConverter), written from what the
// SolraTor code calls: Convert(TimeSpan, typeof(double)) gives the total seconds; other values go through
// System.Convert.
using System;
using System.Globalization;

namespace NationalInstruments
{
    public static class DataConverter
    {
        public static object Convert(object value, Type targetType)
        {
            if (value is TimeSpan && targetType == typeof(double))
                return ((TimeSpan)value).TotalSeconds;
            return System.Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
        }
    }
}
