// Stand-in for the National Instruments Y axis (NationalInstruments.UI.YAxis), written from what the SolraTor code
// calls: an Axis drawn on the left or the right of the plot area, its caption turned as set.
namespace NationalInstruments.UI
{
    public class YAxis : Axis
    {
        public YAxisPosition Position { get; set; } = YAxisPosition.Left;

        public YAxisPosition CaptionPosition { get; set; } = YAxisPosition.Left;

        public VerticalCaptionOrientation LeftCaptionOrientation { get; set; } = VerticalCaptionOrientation.BottomToTop;

        public VerticalCaptionOrientation RightCaptionOrientation { get; set; } = VerticalCaptionOrientation.TopToBottom;

        public NumericFormatMode EditRangeNumericFormatMode { get; set; }
    }
}
