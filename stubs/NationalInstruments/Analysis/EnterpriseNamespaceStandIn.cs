// Stand-in for the National Instruments namespace NationalInstruments.Analysis.Enterprise. The SolraTor code imports
// it but uses nothing from it; this one type only makes the namespace exist so the using compiles.
namespace NationalInstruments.Analysis.Enterprise
{
    public static class EnterpriseNamespaceStandIn
    {
    }
}
