// Stand-in for the ComponentOne namespace C1.Win.C1FlexGrid.Util. The SolraTor code imports it but uses nothing
// from it; this one type only makes the namespace exist so the using compiles.
namespace C1.Win.C1FlexGrid.Util
{
    public static class UtilNamespaceStandIn
    {
    }
}
