// Stand-in for the ComponentOne FlexGrid cell style (C1.Win.C1FlexGrid.CellStyle): the colours a cell is painted
// with. An empty colour means "as the style under it"; the Normal style falls back to the grid's own colours.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellStyle
    {
        private readonly C1FlexGrid _grid;   // set only for the grid's Normal style
        private Color _foreColor, _backColor;

        internal CellStyle(C1FlexGrid grid, Color foreColor, Color backColor)
        {
            _grid = grid;
            _foreColor = foreColor;
            _backColor = backColor;
        }

        public Color ForeColor
        {
            get { return _foreColor.IsEmpty && _grid != null ? _grid.ForeColor : _foreColor; }
            set { _foreColor = value; _grid?.Invalidate(); }
        }

        public Color BackColor
        {
            get { return _backColor.IsEmpty && _grid != null ? _grid.BackColor : _backColor; }
            set { _backColor = value; _grid?.Invalidate(); }
        }

        /// <summary>This style's own colours laid over <paramref name="under"/>.</summary>
        internal CellStyle Over(CellStyle under)
        {
            return new CellStyle(null, _foreColor.IsEmpty ? under.ForeColor : _foreColor,
                _backColor.IsEmpty ? under.BackColor : _backColor);
        }
    }
}
