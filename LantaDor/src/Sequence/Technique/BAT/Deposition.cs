/*
 * Holds an optional potential hold (potential, reference option and duration); with no
 * constructor, every field starts at its type default.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class Deposition
    {
        public Boolean Enable { get; set; }
        public Double Potential { get; set; }
        public eRefOption Option { get; set; }
        public TimeSpan Duration { get; set; }
    }
}
