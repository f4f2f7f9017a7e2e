// Stand-in for the National Instruments numeric format mode (NationalInstruments.UI.NumericFormatMode), written from
// what the SolraTor code calls: the engineering mode given to a Y axis's range editor; it only keeps its format
// string.
namespace NationalInstruments.UI
{
    public class NumericFormatMode
    {
        private NumericFormatMode(string format)
        {
            Format = format;
        }

        public string Format { get; }

        public static NumericFormatMode CreateEngineeringMode(string format)
        {
            return new NumericFormatMode(format);
        }
    }
}
