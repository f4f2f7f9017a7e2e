// Stand-in for the National Instruments property editor source (NationalInstruments.UI.PropertyEditorSource),
// written from what the SolraTor code calls: an object and the name of the property a ToolStripPropertyEditor would
// show. Only kept.
namespace NationalInstruments.UI
{
    public class PropertyEditorSource
    {
        public PropertyEditorSource(object source, string propertyName)
        {
            Source = source;
            PropertyName = propertyName;
        }

        public object Source { get; }

        public string PropertyName { get; }
    }
}
