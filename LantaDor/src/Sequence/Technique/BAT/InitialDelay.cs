/*
 * Describes an optional delay: its duration and a stability threshold, which TechPOT and TechTFL
 * turn into cutoffs.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class InitialDelay
    {
        public Boolean Enable { get; set; }
        public TimeSpan Duration { get; set; }
        public double Stability { get; set; }
    }
}
