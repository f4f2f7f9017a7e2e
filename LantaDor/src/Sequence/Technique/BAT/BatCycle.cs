/*
 * Groups one discharge phase, one charge phase and one set of sampling conditions under an ID,
 * with a repeat count that starts at 1.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    [Serializable]
    public class BatCycle
    {
        public String ID { get; set; }
        public int CycCnt { get; set; }
        public BatDischarging DisCharging { get; set; }
        public BatCharging Charging { get; set; }
        public BatSampCond SampCond { get; set; }

        /// <summary>
        /// Creates fresh phase and sampling objects with their own defaults; ID is left null.
        /// </summary>
        public BatCycle()
        {
            CycCnt = 1;
            DisCharging = new BatDischarging();
            Charging = new BatCharging();
            SampCond = new BatSampCond();
        }
    }
}
