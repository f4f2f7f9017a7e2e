/*
 * Holds when samples are taken: on elapsed time, and optionally on voltage or current change
 * thresholds, each with its own time window.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class BatSampCond
    {
        public Boolean TimeEnable { get; set; }
        public TimeSpan Time { get; set; }
        public Boolean DvDtEnable { get; set; }
        public Double DvDtValue { get; set; }
        public TimeSpan DvDtTime { get; set; }
        public Boolean DiDtEnable { get; set; }
        public Double DiDtValue { get; set; }
        public TimeSpan DiDtTime { get; set; }

        /// <summary>
        /// Only time-based sampling starts enabled, every second; both rate conditions stay off
        /// with threshold 0.001 and a zero window.
        /// </summary>
        public BatSampCond()
        {
            TimeEnable = true;
            Time = new TimeSpan(0, 0, 1);
            DvDtEnable = false;
            DvDtValue = 0.001;
            DvDtTime = new TimeSpan(0, 0, 0);
            DiDtEnable = false;
            DiDtValue = 0.001;
            DiDtTime = new TimeSpan(0, 0, 0);
        }
    }

}
