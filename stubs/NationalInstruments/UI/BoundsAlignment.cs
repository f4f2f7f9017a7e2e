// Stand-in for the National Instruments annotation caption alignment base enum (BoundsAlignment), written from what
// the SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum BoundsAlignment
    {
        None,
    }
}
