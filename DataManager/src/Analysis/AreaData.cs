using System;
using System.Collections.Generic;

namespace DataManager.Analysis
{
    /// <summary>
    /// The CV area between two segments as saved in a project, with the samples of both segments.
    /// </summary>
    [Serializable]
    public class AreaData
    {
        public int Cycle { get; set; }
        public int Segment1 { get; set; }
        public int Segment2 { get; set; }
        public double AreaCV { get; set; }
        public double PeakArea { get; set; }
        public double BgArea { get; set; }
        public List<PdUnitData> Seg1DataList { get; set; } = new List<PdUnitData>();
        public List<PdUnitData> Seg2DataList { get; set; } = new List<PdUnitData>();
    }
}
