using System;
using System.Collections.Generic;

namespace DataManager.Analysis
{
    /// <summary>
    /// A Peak Detector project (*.paf): the data file's bytes and name, the Delta T and segment
    /// choice it was resampled with, and the saved results (PeakData, AreaData, or List&lt;AreaData&gt;
    /// for a cycle area). Versions 1.0.0.0 to 1.2.0.0 did not keep DeltaT; this one does.
    /// </summary>
    [Serializable]
    public class PeakAnPrj
    {
        public string Version { get; set; } = "1.3.0.0";
        public string DataFileName { get; set; }
        public byte[] DataStream { get; set; }
        public double DeltaT { get; set; }
        public bool RegenSegment { get; set; }
        public List<object> DetectDataList { get; set; } = new List<object>();
    }
}
