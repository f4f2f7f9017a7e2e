// Stand-in for the National Instruments Y axis side enum (YAxisPosition), written from what the SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum YAxisPosition
    {
        Left,
        Right,
    }
}
