// Stand-in for the National Instruments value converter (NationalInstruments.DataConverter), written from what the
// SolraTor code calls: Convert(TimeSpan, typeof(double)) gives the total seconds.
using System;

namespace NationalInstruments
{
    public static class DataConverter
    {
        public static object Convert(object value, Type targetType)
        {
            return ((TimeSpan)value).TotalSeconds;
        }
    }
}
