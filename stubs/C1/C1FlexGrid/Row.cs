// Stand-in for the ComponentOne FlexGrid row (C1.Win.C1FlexGrid.Row). A Row object keeps its identity while rows
// are inserted or removed around it; Index follows its position and is -1 once the row is removed. It holds the
// row's cell values, its user data, its own cell styles and, in a tree, its outline level and node.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Row
    {
        private readonly C1FlexGrid _grid;
        private object[] _data = new object[0];
        private Dictionary<int, CellStyle> _cellStyles;
        private int _height = -1;
        private bool _selected;
        private CellStyle _style;
        internal int _index = -1;
        internal int _level;        // outline level (tree rows)
        internal Node _node;        // set for rows made by AddNode
        internal bool _hidden;      // under a collapsed node

        internal Row(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>The value in column <paramref name="col"/> of this row.</summary>
        public object this[int col]
        {
            get
            {
                _grid.CheckCol(col);
                return col < _data.Length ? _data[col] : null;
            }
            set
            {
                _grid.CheckCol(col);
                if (col >= _data.Length) Array.Resize(ref _data, _grid.Cols.Count);
                _data[col] = value;
                _grid.Invalidate();
            }
        }

        public object UserData { get; set; }

        /// <summary>Position in the grid, -1 when the row has been removed.</summary>
        public int Index { get { return _index; } }

        /// <summary>Position among the rows below the fixed rows.</summary>
        public int DataIndex { get { return _index < 0 ? -1 : _index - _grid.Rows.Fixed; } }

        /// <summary>Height in pixels; -1 means Rows.DefaultSize.</summary>
        public int Height
        {
            get { return _height; }
            set { _height = value; _grid.UpdateLayout(); }
        }

        /// <summary>Highlights the row as selected.</summary>
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; _grid.Invalidate(); }
        }

        /// <summary>Style the row's cells are painted with, instead of Styles.Normal.</summary>
        public CellStyle Style
        {
            get { return _style; }
            set { _style = value; _grid.Invalidate(); }
        }

        /// <summary>The tree node of a row made by AddNode; null for other rows.</summary>
        public Node Node { get { return _node; } }

        internal int HeightOrDefault { get { return _height < 0 ? _grid.Rows.DefaultSize : _height; } }

        internal CellStyle GetCellStyle(int col, bool create)
        {
            CellStyle style = null;
            if (_cellStyles != null) _cellStyles.TryGetValue(col, out style);
            if (style == null && create)
            {
                if (_cellStyles == null) _cellStyles = new Dictionary<int, CellStyle>();
                _cellStyles[col] = style = new CellStyle(null, System.Drawing.Color.Empty, System.Drawing.Color.Empty);
            }
            return style;
        }
    }
}
