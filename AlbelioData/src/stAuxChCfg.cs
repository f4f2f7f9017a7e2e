using System;
using System.Runtime.InteropServices;

namespace AlbelioData
{
    /// <summary>
    /// Marshalled form of AlbelioAuxChCfg (one auxiliary channel) inside stAuxSlotCfg.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stAuxChCfg
    {
        public byte Enable;
        public int Channel;

        public double MeasureMax;
        public double MeasureMin;
        public double MeasureGain;
        public double MeasureOffset;
        public double Resolution;
    }
}
