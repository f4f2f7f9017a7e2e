// Stand-in for the National Instruments graph cursor (NationalInstruments.UI.XYCursor), written from what the
// SolraTor code calls: a crosshair at (XPosition, YPosition) on the axes of its Plot. With SnapMode ToPlot it sits
// on a data point of Plot: setting XPosition or YPosition, or switching to ToPlot, takes the point nearest in X;
// MoveCursor and a drag take the point nearest to the given place. ScatterGraph draws it while Visible, lets the
// user drag it and raises AfterMove after each step of a drag.
using System;
using System.ComponentModel;
using System.Drawing;

namespace NationalInstruments.UI
{
    public class XYCursor : GraphElement, ISupportInitialize
    {
        private double _x, _y;
        private XYPlot _plot;
        private CursorSnapMode _snapMode = CursorSnapMode.Floating;
        private bool _visible = true;

        public event EventHandler<AfterMoveXYCursorEventArgs> AfterMove;

        public XYPlot Plot
        {
            get { return _plot; }
            set { _plot = value; Snap(false); Changed(); }
        }

        public double XPosition
        {
            get { return _x; }
            set { _x = value; Snap(false); Changed(); }
        }

        public double YPosition
        {
            get { return _y; }
            set { _y = value; Snap(false); Changed(); }
        }

        public CursorSnapMode SnapMode
        {
            get { return _snapMode; }
            set { _snapMode = value; Snap(false); Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public Color Color { get; set; }

        public void MoveCursor(double xPosition, double yPosition)
        {
            _x = xPosition;
            _y = yPosition;
            Snap(true);
            Changed();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // A user drag: move, then tell the listeners.
        internal void DragTo(double xPosition, double yPosition)
        {
            MoveCursor(xPosition, yPosition);
            AfterMove?.Invoke(this, new AfterMoveXYCursorEventArgs());
        }

        // With ToPlot, moves onto the plot's data point nearest in X, or nearest in both X and Y (each measured
        // against the spread of the data) when both count.
        private void Snap(bool both)
        {
            if (_snapMode != CursorSnapMode.ToPlot || _plot == null)
                return;
            double[][] d = _plot.Data;
            double[] xs = d[0], ys = d[1];
            if (xs.Length == 0)
                return;
            double sx = Spread(xs), sy = Spread(ys);
            int best = -1;
            double bestDist = double.MaxValue;
            for (int i = 0; i < xs.Length; i++)
            {
                double dx = (xs[i] - _x) / sx;
                double dy = both ? (ys[i] - _y) / sy : 0;
                double dist = dx * dx + dy * dy;
                if (dist < bestDist)
                {
                    bestDist = dist;
                    best = i;
                }
            }
            if (best < 0)
                return;
            _x = xs[best];
            _y = ys[best];
        }

        private static double Spread(double[] v)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (double a in v)
            {
                if (double.IsNaN(a) || double.IsInfinity(a))
                    continue;
                min = Math.Min(min, a);
                max = Math.Max(max, a);
            }
            return max > min ? max - min : 1;
        }
    }
}
