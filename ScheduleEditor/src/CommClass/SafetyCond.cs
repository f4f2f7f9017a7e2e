/*
 * Holds one set of safety limits as min/max pairs for I, V, T and A plus a SkipCount; the empty
 * constructor leaves every value at zero.
 */
using System;

namespace ScheduleEditor.CommClass
{
    [Serializable]
    public class SafetyCond
    {
        public int SkipCount { get; set; }
        public double IMin { get; set; }
        public double IMax { get; set; }
        public double VMin { get; set; }
        public double VMax { get; set; }
        public double TMin { get; set; }
        public double TMax { get; set; }
        public double AMin { get; set; }
        public double AMax { get; set; }

        public SafetyCond()
        {
        }
    }
}
