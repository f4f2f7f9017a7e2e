// Stand-in for the National Instruments namespace NationalInstruments.Common. The SolraTor code imports it but uses
// nothing from it; this one type only makes the namespace exist so the using compiles.
namespace NationalInstruments.Common
{
    public static class CommonNamespaceStandIn
    {
    }
}
