// Stand-in for the National Instruments X axis (NationalInstruments.UI.XAxis), written from what the SolraTor code
// calls; everything it needs is in Axis.
namespace NationalInstruments.UI
{
    public class XAxis : Axis
    {
    }
}
