// Stand-in for the ComponentOne FlexGrid cell range (C1.Win.C1FlexGrid.CellRange), reduced to the one-cell range
// C1FlexGrid.GetCellRange(row, col) gives and its StyleNew: the cell's own style, made on first use.
namespace C1.Win.C1FlexGrid
{
    public struct CellRange
    {
        private readonly C1FlexGrid _grid;
        private readonly int _row, _col;

        internal CellRange(C1FlexGrid grid, int row, int col)
        {
            _grid = grid;
            _row = row;
            _col = col;
        }

        public CellStyle StyleNew
        {
            get { return _grid.Rows[_row].GetCellStyle(_col, true); }
        }
    }
}
