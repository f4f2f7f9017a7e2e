// Stand-in part for the National Instruments graph parts: the common base of axes, plots, cursors and annotations,
// knowing the graph that holds it so that a change can repaint it.
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public abstract class GraphElement
    {
        internal ScatterGraph Owner { get; set; }

        internal void Changed(bool data = false)
        {
            if (Owner != null)
                Owner.ElementChanged(data);
        }
    }
}
