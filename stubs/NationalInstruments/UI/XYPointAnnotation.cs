// Stand-in for the National Instruments point annotation (NationalInstruments.UI.XYPointAnnotation), written from
// what the SolraTor code calls: an XYAnnotation marking the point (XPosition, YPosition) with a shape, its caption
// drawn CaptionAlignment's offset away with an arrow to the point.
using System.Drawing;

namespace NationalInstruments.UI
{
    public class XYPointAnnotation : XYAnnotation
    {
        private double _x, _y;

        public double XPosition
        {
            get { return _x; }
            set { _x = value; Changed(); }
        }

        public double YPosition
        {
            get { return _y; }
            set { _y = value; Changed(); }
        }

        public Color ArrowColor { get; set; } = Color.Black;

        public ArrowStyle ArrowHeadStyle { get; set; }

        public bool ArrowVisible { get; set; } = true;

        public Color ShapeFillColor { get; set; } = Color.Black;

        public Size ShapeSize { get; set; } = new Size(6, 6);

        public ShapeStyle ShapeStyle { get; set; }

        public bool ShapeVisible { get; set; } = true;
    }
}
