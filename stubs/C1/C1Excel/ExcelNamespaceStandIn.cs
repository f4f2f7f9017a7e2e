// Stand-in for the ComponentOne namespace C1.C1Excel. The SolraTor code imports it (also as an alias) but uses
// nothing from it; this one type only makes the namespace exist so the usings compile.
namespace C1.C1Excel
{
    public static class ExcelNamespaceStandIn
    {
    }
}
