// Stand-in for the National Instruments plot colour precedence enum (ColorPrecedence), written from what the
// SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum ColorPrecedence
    {
        UserDefinedColor,
    }
}
