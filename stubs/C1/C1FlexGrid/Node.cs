// Stand-in for the ComponentOne FlexGrid tree node (C1.Win.C1FlexGrid.Node). A node is a row made by AddNode; the
// tree follows from the row order and outline levels: a node's children are the node rows right below it one
// level deeper, up to the next row at its own level or above. Data is the value shown in the tree column.
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Node
    {
        private readonly C1FlexGrid _grid;
        private readonly Row _row;
        private CheckEnum _checked;
        private bool _collapsed;

        internal Node(C1FlexGrid grid, Row row)
        {
            _grid = grid;
            _row = row;
        }

        public Row Row { get { return _row; } }

        public int Level { get { return _row._level; } }

        /// <summary>The value shown in the tree column of the node's row.</summary>
        public object Data
        {
            get { return _row[_grid.Tree.Column]; }
            set { _row[_grid.Tree.Column] = value; }
        }

        /// <summary>Check box state; the user toggles it by clicking the box.</summary>
        public CheckEnum Checked
        {
            get { return _checked; }
            set { _checked = value; _grid.Invalidate(); }
        }

        /// <summary>Hides the rows of the node's children and their descendants.</summary>
        public bool Collapsed
        {
            get { return _collapsed; }
            set { _collapsed = value; _grid.UpdateLayout(); }
        }

        /// <summary>The nearest node row above at a lower level; null for a top-level node.</summary>
        public Node Parent
        {
            get
            {
                for (int i = _row.Index - 1; i >= 0; i--)
                {
                    Row r = _grid.Rows[i];
                    if (r._node != null && r._level < Level) return r._node;
                }
                return null;
            }
        }

        /// <summary>The direct children, in row order.</summary>
        public Node[] Nodes
        {
            get
            {
                List<Node> children = new List<Node>();
                for (int i = _row.Index + 1; i < _grid.Rows.Count; i++)
                {
                    Row r = _grid.Rows[i];
                    if (r._level <= Level) break;
                    if (r._node != null && r._level == Level + 1) children.Add(r._node);
                }
                return children.ToArray();
            }
        }

        /// <summary>Adds a child node row holding <paramref name="data"/> after the node's last descendant.</summary>
        public Node AddNode(NodeTypeEnum position, object data)
        {
            Node node = _grid.Rows.InsertNode(LastDescendantIndex() + 1, Level + 1);
            node.Data = data;
            return node;
        }

        /// <summary>Removes the node's row and the rows of all its descendants.</summary>
        public void RemoveNode()
        {
            int first = _row.Index;
            _grid.Rows.RemoveRange(first, LastDescendantIndex() - first + 1);
        }

        internal bool HasChildren
        {
            get { return _row.Index + 1 < _grid.Rows.Count && _grid.Rows[_row.Index + 1]._level > Level; }
        }

        private int LastDescendantIndex()
        {
            int i = _row.Index;
            while (i + 1 < _grid.Rows.Count && _grid.Rows[i + 1]._level > Level) i++;
            return i;
        }
    }
}
