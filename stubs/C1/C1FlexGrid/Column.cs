// Stand-in for the ComponentOne FlexGrid column (C1.Win.C1FlexGrid.Column): keeps its identity and Index, its
// width, and its caption, which is the text of the column's cell in the first fixed (header) row.
namespace C1.Win.C1FlexGrid
{
    public class Column
    {
        private readonly C1FlexGrid _grid;
        private int _width = -1;
        private string _caption;
        internal int _index = -1;

        internal Column(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Position in the grid, -1 when the column has been removed.</summary>
        public int Index { get { return _index; } }

        /// <summary>Width in pixels; -1 means Cols.DefaultSize.</summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; _grid.UpdateLayout(); }
        }

        /// <summary>Header text, kept in the first fixed row when there is one.</summary>
        public string Caption
        {
            get
            {
                if (_grid.Rows.Fixed > 0 && _grid.Rows.Count > 0 && _index >= 0)
                {
                    object value = _grid.Rows[0][_index];
                    return value == null ? null : value.ToString();
                }
                return _caption;
            }
            set
            {
                _caption = value;
                if (_grid.Rows.Fixed > 0 && _grid.Rows.Count > 0 && _index >= 0) _grid.Rows[0][_index] = value;
            }
        }

        internal int WidthOrDefault { get { return _width < 0 ? _grid.Cols.DefaultSize : _width; } }
    }
}
