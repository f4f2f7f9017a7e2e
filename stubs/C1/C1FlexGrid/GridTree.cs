// Stand-in for the ComponentOne FlexGrid tree settings (C1FlexGrid.Tree): the column that shows the node text,
// check box and outline, and the indent per level in pixels.
namespace C1.Win.C1FlexGrid
{
    public class GridTree
    {
        private readonly C1FlexGrid _grid;
        private int _column, _indent = 16;

        internal GridTree(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public int Column
        {
            get { return _column; }
            set { _column = value; _grid.Invalidate(); }
        }

        public int Indent
        {
            get { return _indent; }
            set { _indent = value; _grid.Invalidate(); }
        }
    }
}
