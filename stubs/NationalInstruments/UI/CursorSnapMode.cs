// Stand-in for the National Instruments cursor snap mode enum (CursorSnapMode), written from what the SolraTor code
// calls. Floating moves freely, ToPlot sits on a data point of the cursor's plot.
namespace NationalInstruments.UI
{
    public enum CursorSnapMode
    {
        Floating,
        ToPlot,
    }
}
