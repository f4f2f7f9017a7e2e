// Stand-in for the ComponentOne FlexGrid style collection (C1FlexGrid.Styles): the Normal, Fixed (header) and
// Highlight (selected rows) styles the grid paints with.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellStyleCollection
    {
        internal CellStyleCollection(C1FlexGrid grid)
        {
            Normal = new CellStyle(grid, Color.Empty, Color.Empty);
            Fixed = new CellStyle(null, SystemColors.ControlText, SystemColors.Control);
            Highlight = new CellStyle(null, SystemColors.HighlightText, SystemColors.Highlight);
        }

        public CellStyle Normal { get; private set; }
        public CellStyle Fixed { get; private set; }
        public CellStyle Highlight { get; private set; }
    }
}
