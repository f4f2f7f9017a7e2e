using System;
using System.Drawing;

namespace DataManager.CommClass
{
    /// <summary>
    /// Style of one plot of a graph: line colour (also the point colour), line style and width,
    /// and point style.
    /// </summary>
    [Serializable]
    public class PlotSet
    {
        public Color LineColor { get; set; }
        public eLineStyle LineStyle { get; set; }
        public int LineWidth { get; set; }
        public ePointStyle PointStyle { get; set; }

        public PlotSet(Color lineColor, eLineStyle lineStyle, int lineWidth, ePointStyle pointStyle)
        {
            LineColor = lineColor;
            LineStyle = lineStyle;
            LineWidth = lineWidth;
            PointStyle = pointStyle;
        }
    }
}
