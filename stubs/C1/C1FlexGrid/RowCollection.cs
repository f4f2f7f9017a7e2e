// Stand-in for the ComponentOne FlexGrid row collection (C1FlexGrid.Rows): the grid's rows in order, the first
// Fixed of them being header rows. Adding, inserting and removing keep every other Row object and renumber
// Index; the grid then keeps its cursor row in range and raises SelChange when the row under it changes.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class RowCollection
    {
        private readonly C1FlexGrid _grid;
        internal readonly List<Row> _list = new List<Row>();
        private int _fixed = 1, _defaultSize = 21;

        internal RowCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public Row this[int index] { get { return _list[index]; } }

        /// <summary>Setting it adds empty rows or drops rows at the end.</summary>
        public int Count
        {
            get { return _list.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                _grid.BeginUpdate();
                if (value < _list.Count) RemoveRange(value, _list.Count - value);
                while (_list.Count < value) Insert(_list.Count);
                _grid.EndUpdate();
            }
        }

        /// <summary>Number of header rows at the top.</summary>
        public int Fixed
        {
            get { return _fixed; }
            set { _fixed = value; _grid.UpdateLayout(); }
        }

        /// <summary>Height in pixels of rows whose Height is -1.</summary>
        public int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.UpdateLayout(); }
        }

        public Row Add()
        {
            return Insert(_list.Count);
        }

        public Row Insert(int index)
        {
            if (index < 0 || index > _list.Count) throw new ArgumentOutOfRangeException("index");
            Row row = new Row(_grid);
            _list.Insert(index, row);
            Renumber(index);
            _grid.OnRowsChanged();
            return row;
        }

        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        public void RemoveRange(int index, int count)
        {
            if (index < 0 || count < 0 || index + count > _list.Count) throw new ArgumentOutOfRangeException("index");
            for (int i = index; i < index + count; i++) _list[i]._index = -1;
            _list.RemoveRange(index, count);
            Renumber(index);
            _grid.OnRowsChanged();
        }

        /// <summary>Appends a tree node row at outline level <paramref name="level"/>.</summary>
        public Node AddNode(int level)
        {
            return InsertNode(_list.Count, level);
        }

        internal Node InsertNode(int index, int level)
        {
            Row row = new Row(_grid) { _level = level };
            row._node = new Node(_grid, row);
            _list.Insert(index, row);
            Renumber(index);
            _grid.OnRowsChanged();
            return row._node;
        }

        private void Renumber(int from)
        {
            for (int i = from; i < _list.Count; i++) _list[i]._index = i;
        }
    }
}
