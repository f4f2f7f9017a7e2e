using System.Collections.Generic;

namespace DataManager.Analysis
{
    /// <summary>
    /// A cycle or a segment of resampled data. A cycle keeps all its samples in DataList and the
    /// same samples split by segment in SegAnDataList; a segment keeps only DataList.
    /// </summary>
    public class AnData
    {
        string _kind;

        public AnData(string kind, int index)
        {
            _kind = kind;
            Index = index;
        }

        public int Index { get; set; }
        public List<PdUnitData> DataList { get; } = new List<PdUnitData>();
        public List<AnData> SegAnDataList { get; } = new List<AnData>();
        public bool Selected { get; set; }

        /// <summary>
        /// Adds the sample to this cycle and to its segment numbered step, which is made on the
        /// first sample of that step.
        /// </summary>
        public void Add(int step, PdUnitData data)
        {
            DataList.Add(data);
            AnData seg = SegAnDataList.Find(s => s.Index == step);
            if (seg == null)
            {
                seg = new AnData("Segment", step);
                SegAnDataList.Add(seg);
            }
            seg.DataList.Add(data);
        }

        public void Add(PdUnitData data)
        {
            DataList.Add(data);
        }

        /// <summary>
        /// Shown 1-based, as the form writes cycle and segment numbers in its results.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", _kind, Index + 1);
        }
    }
}
