/*
 * Keeps a WinForms control laid over one C1FlexGrid cell. The constructor adds the control to the
 * grid's Controls and stores the Row and Column objects rather than their indices. Each
 * UpdatePosition overload therefore reads the current Index, so the control follows its cell after
 * rows or columns move, and returns false once either index is negative. Each overload hides the
 * control when the cell rectangle is empty or outside the grid's client area, and otherwise sets
 * its Bounds from the cell.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace ScheduleEditor.CommClass
{
    public class HostedControl
    {
        public C1FlexGrid _Flex;
        public Control _Ctrl;
        public Row _Row;
        public Column _Col;
        public int _Margin;

        public HostedControl(C1FlexGrid flex, Control ctrl, int row, int col, int margin = 0)
        {
            _Flex = flex; 
            _Ctrl = ctrl;
            _Row = _Flex.Rows[row];
            _Col = _Flex.Cols[col];
            _Margin = margin;

            _Flex.Controls.Add(_Ctrl);
        }

        public bool UpdatePosition()
        {
            int rIndex = _Row.Index, cIndex = _Col.Index;
            if (rIndex < 0 || cIndex < 0) return false;

            Rectangle rc = _Flex.GetCellRect(rIndex, cIndex, false);
            // Unlike the other overloads, a cell shorter than the grid's default row height also
            // hides the control; the non-short-circuit | evaluates all three tests.
            if ((rc.Width <= 0) | (rc.Height < _Flex.Rows.DefaultSize) | !rc.IntersectsWith(_Flex.ClientRectangle))
            {
                _Ctrl.Visible = false;
                return true;
            }
            _Ctrl.Bounds = rc;

            // Requires Tag to hold an object[]; a bool first element sets visibility, and any
            // other first element shows the control.
            object[] param = (object[])_Ctrl.Tag;

            if (param[0] is bool) _Ctrl.Visible = (bool)param[0];
            else _Ctrl.Visible = true;

            return true;
        }

        public bool UpdatePosition(bool visible)
        {
            int rIndex = _Row.Index, cIndex = _Col.Index;
            if (rIndex < 0 || cIndex < 0) return false;

            Rectangle rc = _Flex.GetCellRect(rIndex, cIndex, false);
            if ((rc.Width <= 0) || (rc.Height <= 0) || !rc.IntersectsWith(_Flex.ClientRectangle))
            {
                _Ctrl.Visible = false;
                return true;
            }

            // Shrinks the cell rectangle by _Margin on every side; e.g. margin 2 on a 100x20 cell
            // at (10,5) gives a 96x16 rectangle at (12,7).
            rc = new Rectangle(rc.Left + _Margin, rc.Top + _Margin, rc.Width - _Margin * 2, rc.Height - _Margin * 2);
            _Ctrl.Bounds = rc;
            _Ctrl.Visible = visible;
            return true;
        }

        public bool UpdatePosition(int margin, bool visible = true)
        {
            int rIndex = _Row.Index, cIndex = _Col.Index;
            if (rIndex < 0 || cIndex < 0) return false;

            Rectangle rc = _Flex.GetCellRect(rIndex, cIndex, false);
            if ((rc.Width <= 0) || (rc.Height <= 0) || !rc.IntersectsWith(_Flex.ClientRectangle))
            {
                _Ctrl.Visible = false;
                return true;
            }

            rc = new Rectangle(rc.Left + margin, rc.Top + margin, rc.Width - margin * 2, rc.Height - margin * 2);
            _Ctrl.Bounds = rc;
            _Ctrl.Visible = visible;
            return true;
        }
    }
}
