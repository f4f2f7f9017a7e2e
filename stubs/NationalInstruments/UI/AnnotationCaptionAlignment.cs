// Stand-in for the National Instruments annotation caption placement
// (NationalInstruments.UI.AnnotationCaptionAlignment), written from what the SolraTor code calls: the caption is
// drawn XOffset/YOffset pixels away from the annotated point.
namespace NationalInstruments.UI
{
    public class AnnotationCaptionAlignment
    {
        public AnnotationCaptionAlignment(BoundsAlignment alignment, float xOffset, float yOffset)
        {
            XOffset = xOffset;
            YOffset = yOffset;
        }

        public float XOffset { get; }

        public float YOffset { get; }
    }
}
