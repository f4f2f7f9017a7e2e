/*
 * Init replaces ChInfoList with 128 default AlbelioChInfo entries, indexed 0 to 127, and discards
 * any earlier list and its contents.
 */
using System;
using System.Collections.Generic;

namespace AlbelioData
{
    [Serializable]
    public static class AlbelioChInfoSet
    {
        public static List<AlbelioChInfo> ChInfoList;

        public static void Init()
        {
            ChInfoList = new List<AlbelioChInfo>();
            for (int ch = 0; ch < 128; ch++)
            {
                ChInfoList.Add(new AlbelioChInfo());
            }
        }
    }
}
