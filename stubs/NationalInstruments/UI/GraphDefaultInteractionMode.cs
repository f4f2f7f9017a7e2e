// Stand-in for the National Instruments graph mouse mode enum (GraphDefaultInteractionMode), written from what the
// SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum GraphDefaultInteractionMode
    {
        ZoomXY,
        ZoomAroundPoint,
        DragCursor,
        DragAnnotationCaption,
        None,
    }
}
