// Stand-in for the National Instruments numeric format mode (NationalInstruments.UI.NumericFormatMode), written from
// what the SolraTor code calls: the engineering mode given to a Y axis's range editor; nothing reads it back.
namespace NationalInstruments.UI
{
    public class NumericFormatMode
    {
        public static NumericFormatMode CreateEngineeringMode(string format)
        {
            return new NumericFormatMode();
        }
    }
}
