// Stand-in for the National Instruments axis mode enum (AxisMode), written from what the SolraTor code calls. Fixed
// keeps the range as set; AutoScaleLoose fits it to the plot data.
namespace NationalInstruments.UI
{
    public enum AxisMode
    {
        Fixed,
        AutoScaleLoose,
    }
}
