// Stand-in for the National Instruments axis divisions (major/minor ticks, labels and grid of an axis), written from
// what the SolraTor code calls. ScatterGraph draws the grid lines where GridVisible is set and the major labels with
// LabelFormat; the colours and font are used as given.
using System.Drawing;

namespace NationalInstruments.UI
{
    public class AxisDivisions
    {
        public Color LabelForeColor { get; set; } = Color.Black;

        public Color TickColor { get; set; } = Color.Black;

        public Color GridColor { get; set; } = Color.LightGray;

        public bool GridVisible { get; set; }

        public FormatString LabelFormat { get; set; }

        public Font LabelFont { get; set; }
    }
}
