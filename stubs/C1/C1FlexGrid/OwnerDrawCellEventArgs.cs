// Stand-in for the ComponentOne FlexGrid owner-draw arguments (C1.Win.C1FlexGrid.OwnerDrawCellEventArgs): raised
// for each cell painted when DrawMode is OwnerDraw. The handler may change Style and Text, paint parts of the cell
// with DrawCell, and set Handled so the grid paints nothing more in the cell.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly C1FlexGrid _grid;

        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics graphics, int row, int col, Rectangle bounds,
            CellStyle style, string text)
        {
            _grid = grid;
            Graphics = graphics;
            Row = row;
            Col = col;
            Bounds = bounds;
            Style = style;
            Text = text;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public CellStyle Style { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }

        /// <summary>Paints the cell's background and/or content with the current Style and Text.</summary>
        public void DrawCell(DrawCellFlags flags)
        {
            _grid.PaintCell(Graphics, Row, Col, Bounds, Style, Text, flags);
        }
    }
}
