// Stand-in for the National Instruments XY plot (NationalInstruments.UI.XYPlot, the base of ScatterPlot), written
// from what the SolraTor code calls. PlotXY replaces the data (pairs beyond the shorter array are dropped),
// GetXData/GetYData return copies, ClearData empties it. ScatterGraph draws the plot against its axes (the graph's
// first axes when none is set): lines in LineColor/LineStyle/LineWidth, points in PointColor/PointStyle, and, with
// FillBase Plot and a BasePlot, the area between the two in FillToBaseColor. Tag is kept for the caller.
using System;
using System.Drawing;

namespace NationalInstruments.UI
{
    public class XYPlot : GraphElement
    {
        private static readonly double[] Empty = new double[0];

        // X and Y are swapped in together, so a paint never sees the X of one call with the Y of another.
        private double[][] _data = { Empty, Empty };
        private bool _visible = true;
        private XAxis _xAxis;
        private YAxis _yAxis;

        public void PlotXY(double[] xData, double[] yData)
        {
            int n = Math.Min(xData.Length, yData.Length);
            double[] x = new double[n], y = new double[n];
            Array.Copy(xData, x, n);
            Array.Copy(yData, y, n);
            _data = new[] { x, y };
            Changed(true);
        }

        public double[] GetXData()
        {
            return (double[])_data[0].Clone();
        }

        public double[] GetYData()
        {
            return (double[])_data[1].Clone();
        }

        public void ClearData()
        {
            _data = new[] { Empty, Empty };
            Changed(true);
        }

        internal double[][] Data
        {
            get { return _data; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(true); }
        }

        public XAxis XAxis
        {
            get { return _xAxis; }
            set { _xAxis = value; Changed(true); }
        }

        public YAxis YAxis
        {
            get { return _yAxis; }
            set { _yAxis = value; Changed(true); }
        }

        public object Tag { get; set; }

        // A change of look repaints the graph.
        private Color _lineColor, _pointColor;
        private LineStyle _lineStyle = LineStyle.Solid;
        private float _lineWidth = 1F;
        private PointStyle _pointStyle = PointStyle.None;

        public Color LineColor { get { return _lineColor; } set { _lineColor = value; Changed(); } }

        public LineStyle LineStyle { get { return _lineStyle; } set { _lineStyle = value; Changed(); } }

        public float LineWidth { get { return _lineWidth; } set { _lineWidth = value; Changed(); } }

        public Color PointColor { get { return _pointColor; } set { _pointColor = value; Changed(); } }

        public PointStyle PointStyle { get { return _pointStyle; } set { _pointStyle = value; Changed(); } }

        public bool ProcessSpecialValues { get; set; }

        public bool SmoothUpdates { get; set; }

        public ColorPrecedence LineColorPrecedence { get; set; }

        public XYPlot BasePlot { get; set; }

        public XYPlotFillBase FillBase { get; set; }

        public PlotFillMode FillMode { get; set; }

        public Color FillToBaseColor { get; set; }

        public Color LineToBaseColor { get; set; }

        public float LineToBaseWidth { get; set; }
    }
}
