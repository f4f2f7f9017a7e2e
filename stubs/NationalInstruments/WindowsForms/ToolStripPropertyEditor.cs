// Stand-in for the National Instruments tool strip property editor
// (NationalInstruments.UI.WindowsForms.ToolStripPropertyEditor), written from what the SolraTor code calls: the form
// makes two and adds them to no tool strip, so a label that keeps its Source and RenderMode is enough.
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public class ToolStripPropertyEditor : ToolStripLabel
    {
        public PropertyEditorRenderMode RenderMode { get; set; }

        public PropertyEditorSource Source { get; set; }
    }
}
