using System;
using System.Collections.Generic;

namespace DataManager.Analysis
{
    /// <summary>
    /// One detected peak as saved in a project: where it is, its heights against the sloped and the
    /// flat baseline, its areas, the samples drawn for it, and where the user left its caption in
    /// the time and in the voltage view.
    /// </summary>
    [Serializable]
    public class PeakData
    {
        public int Cycle { get; set; }
        public int Segment { get; set; }
        public double PeakT { get; set; }
        public double PeakI { get; set; }
        public double PeakSV { get; set; }
        public double PeakSI { get; set; }
        public double PeakFI { get; set; }
        public double PeakFV { get; set; }
        public double AreaS { get; set; }
        public double Area0A { get; set; }
        public List<PdUnitData> PKDataList { get; set; } = new List<PdUnitData>();
        public List<PdUnitData> SLDataList { get; set; } = new List<PdUnitData>();
        public List<PdUnitData> SLPeakDataList { get; set; } = new List<PdUnitData>();
        /// <summary>
        /// Caption offsets in pixels from the peak, for the time view and the voltage view.
        /// </summary>
        public float[] TimeCaptionPos { get; set; } = { 0F, 25F };
        public float[] VoltCaptionPos { get; set; } = { 0F, 25F };
    }
}
