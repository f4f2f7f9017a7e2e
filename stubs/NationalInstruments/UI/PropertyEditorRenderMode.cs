// Stand-in for the National Instruments property editor render mode enum (PropertyEditorRenderMode), written from
// what the SolraTor code calls.
namespace NationalInstruments.UI
{
    public enum PropertyEditorRenderMode
    {
        Inherit,
    }
}
