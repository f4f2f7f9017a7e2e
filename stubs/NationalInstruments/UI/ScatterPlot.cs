// Stand-in for the National Instruments scatter plot (NationalInstruments.UI.ScatterPlot), written from what the
// SolraTor code calls: an XYPlot, made bare or bound to an X and a Y axis.
namespace NationalInstruments.UI
{
    public class ScatterPlot : XYPlot
    {
        public ScatterPlot()
        {
        }

        public ScatterPlot(XAxis xAxis, YAxis yAxis)
        {
            XAxis = xAxis;
            YAxis = yAxis;
        }
    }
}
