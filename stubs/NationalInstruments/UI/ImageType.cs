// Stand-in for the National Instruments graph image file type enum (ImageType), written from what the SolraTor code
// calls.
namespace NationalInstruments.UI
{
    public enum ImageType
    {
        Png,
        Bmp,
        Gif,
        Jpeg,
    }
}
