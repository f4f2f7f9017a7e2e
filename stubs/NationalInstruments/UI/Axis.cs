// Stand-in for the National Instruments graph axis (the common part of XAxis and YAxis), written from what the
// SolraTor code calls. Range is what ScatterGraph draws against. In AutoScaleLoose mode the range is fitted to the
// data of the visible plots on the axis, widened to round numbers, whenever the graph's data has changed since the
// last fit; a range set by code or by zoom/pan stays until then. In Fixed mode (the range shown when it was chosen)
// it stays until set again. ResetZoomPan gives an axis back its range from before zoom/pan, or refits an
// AutoScaleLoose one that has none.
using System;
using System.Drawing;

namespace NationalInstruments.UI
{
    public abstract class Axis : GraphElement
    {
        private Range _range = new Range(0, 10);
        private AxisMode _mode = AxisMode.AutoScaleLoose;
        private ScaleType _scaleType = ScaleType.Linear;
        private bool _visible = true;
        private bool _inverted;
        private int _fittedVersion = -1;

        // The range before the first zoom/pan since the code last set it.
        internal Range SavedRange;

        public Range Range
        {
            get
            {
                if (_mode == AxisMode.AutoScaleLoose && Owner != null && _fittedVersion != Owner.DataVersion)
                    Fit();
                return _range;
            }
            set
            {
                _range = value;
                SavedRange = null;
                MarkCurrent();
                Changed();
            }
        }

        public AxisMode Mode
        {
            get { return _mode; }
            set
            {
                // Going to Fixed keeps the range the axis shows now, fitted if a fit is due.
                if (value == AxisMode.Fixed)
                    _range = Range;
                _mode = value;
                if (value == AxisMode.AutoScaleLoose)
                    _fittedVersion = -1;
                Changed();
            }
        }

        public ScaleType ScaleType
        {
            get { return _scaleType; }
            set { _scaleType = value; Changed(true); }
        }

        public bool Inverted
        {
            get { return _inverted; }
            set { _inverted = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public string Caption { get; set; }

        public Color CaptionForeColor { get; set; } = Color.Black;

        public bool CaptionVisible { get; set; } = true;

        public Font CaptionFont { get; set; }

        public object Tag { get; set; }

        public AxisDivisions MajorDivisions { get; } = new AxisDivisions();

        public AxisDivisions MinorDivisions { get; } = new AxisDivisions();

        // Zoom and pan set the shown range through here, keeping the range to go back to.
        internal void SetViewRange(Range range)
        {
            if (SavedRange == null)
                SavedRange = Range;
            _range = range;
            MarkCurrent();
        }

        internal void ResetView()
        {
            if (SavedRange != null)
                _range = SavedRange;
            else if (_mode == AxisMode.AutoScaleLoose)
                Fit();
            SavedRange = null;
        }

        private void MarkCurrent()
        {
            _fittedVersion = Owner != null ? Owner.DataVersion : -1;
        }

        private void Fit()
        {
            MarkCurrent();
            SavedRange = null;
            double min, max;
            if (!Owner.DataBounds(this, out min, out max))
                return;
            bool log = _scaleType == ScaleType.Logarithmic;
            if (log)
            {
                min = Math.Pow(10, Math.Floor(Math.Log10(min)));
                max = Math.Pow(10, Math.Ceiling(Math.Log10(max)));
                if (max <= min)
                    max = min * 10;
            }
            else
            {
                if (max <= min)
                {
                    double d = min == 0 ? 1 : Math.Abs(min) * 0.1;
                    min -= d;
                    max += d;
                }
                double step = NiceStep((max - min) / 5);
                min = Math.Floor(min / step) * step;
                max = Math.Ceiling(max / step) * step;
            }
            _range = new Range(min, max);
        }

        // 1, 2 or 5 times a power of ten, at least raw.
        internal static double NiceStep(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw))
                return 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / p;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * p;
        }

        // The ends of the range in drawing units: the values, or their logarithms on a log axis.
        internal void Ends(out double a, out double b)
        {
            Range r = Range;
            if (_scaleType == ScaleType.Logarithmic)
            {
                b = r.Maximum > 0 ? Math.Log10(r.Maximum) : 1;
                a = r.Minimum > 0 ? Math.Log10(r.Minimum) : b - 3;
            }
            else
            {
                a = r.Minimum;
                b = r.Maximum;
            }
            if (double.IsNaN(a) || double.IsInfinity(a))
                a = 0;
            if (!(b > a) || double.IsInfinity(b))
                b = a + 1;
        }

        // Whether a value can be shown on this axis (a log axis has no place for zero or less).
        internal bool CanShow(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v) && (_scaleType != ScaleType.Logarithmic || v > 0);
        }

        // Value to its place along the axis: 0 at the start of the plot area (left or bottom), 1 at its end.
        internal double ToFraction(double v)
        {
            double a, b;
            Ends(out a, out b);
            double t = _scaleType == ScaleType.Logarithmic ? Math.Log10(v) : v;
            double f = (t - a) / (b - a);
            return _inverted ? 1 - f : f;
        }

        internal double FromFraction(double f)
        {
            double a, b;
            Ends(out a, out b);
            if (_inverted)
                f = 1 - f;
            double t = a + f * (b - a);
            return _scaleType == ScaleType.Logarithmic ? Math.Pow(10, t) : t;
        }
    }
}
