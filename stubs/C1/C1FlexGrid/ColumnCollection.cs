// Stand-in for the ComponentOne FlexGrid column collection (C1FlexGrid.Cols): the grid's columns in order, with
// Count (setting it adds or drops columns at the end) and the default column width.
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class ColumnCollection
    {
        private readonly C1FlexGrid _grid;
        private readonly List<Column> _list = new List<Column>();
        private int _defaultSize = 75;

        internal ColumnCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public Column this[int index] { get { return _list[index]; } }

        public int Count
        {
            get { return _list.Count; }
            set
            {
                while (_list.Count < value) _list.Add(new Column(_grid) { _index = _list.Count });
                while (_list.Count > value)
                {
                    _list[_list.Count - 1]._index = -1;
                    _list.RemoveAt(_list.Count - 1);
                }
                _grid.UpdateLayout();
            }
        }

        /// <summary>Width in pixels of columns whose Width is -1.</summary>
        public int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.UpdateLayout(); }
        }
    }
}
