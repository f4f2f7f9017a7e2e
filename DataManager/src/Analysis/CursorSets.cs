using System.Drawing;
using NationalInstruments.UI;

namespace DataManager.Analysis
{
    /// <summary>
    /// A pair of cursors on the data plot, drawn in one colour: the range pair bounds the samples
    /// of a peak detection, the baseline pair gives its baseline.
    /// </summary>
    public class CursorSets
    {
        /// <param name="rangePair">true for the range pair; the form hooks its redraw on that pair itself.</param>
        public CursorSets(ScatterPlot plot, XYCursor c1, XYCursor c2, Color color, bool rangePair = false)
        {
            Cursor1 = c1;
            Cursor2 = c2;
            foreach (XYCursor c in new[] { c1, c2 })
            {
                c.Plot = plot;
                c.Color = color;
                c.SnapMode = CursorSnapMode.ToPlot;
            }
        }

        public XYCursor Cursor1 { get; }
        public XYCursor Cursor2 { get; }

        public void Visible(bool visible)
        {
            Cursor1.Visible = visible;
            Cursor2.Visible = visible;
        }
    }
}
