// Stand-in for the National Instruments property editor source (NationalInstruments.UI.PropertyEditorSource),
// written from what the SolraTor code calls: made from an object and the name of the property a
// ToolStripPropertyEditor would show; nothing reads them back.
namespace NationalInstruments.UI
{
    public class PropertyEditorSource
    {
        public PropertyEditorSource(object source, string propertyName)
        {
        }
    }
}
