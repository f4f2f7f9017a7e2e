// Stand-in for the National Instruments graph annotation (NationalInstruments.UI.XYAnnotation, the base of
// XYPointAnnotation), written from what the SolraTor code calls: a caption placed against an X and a Y axis (the
// graph's first axes when none is set), drawn by ScatterGraph while Visible.
using System.Drawing;

namespace NationalInstruments.UI
{
    public class XYAnnotation : GraphElement
    {
        private bool _visible = true;
        private string _caption = string.Empty;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Changed(); }
        }

        public XAxis XAxis { get; set; }

        public YAxis YAxis { get; set; }

        public AnnotationCaptionAlignment CaptionAlignment { get; set; } = new AnnotationCaptionAlignment(BoundsAlignment.None, 0F, 0F);

        public Font CaptionFont { get; set; }

        public Color CaptionForeColor { get; set; } = Color.Black;
    }
}
