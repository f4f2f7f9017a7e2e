// Stand-in for the National Instruments axis range (NationalInstruments.UI.Range), written from what the SolraTor
// code calls: built from a minimum and a maximum, read back through Minimum and Maximum.
namespace NationalInstruments.UI
{
    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = System.Math.Min(minimum, maximum);
            Maximum = System.Math.Max(minimum, maximum);
        }

        public double Minimum { get; }

        public double Maximum { get; }
    }
}
