// Stand-in for the ComponentOne split container (C1.Win.C1SplitContainer.C1SplitContainer), written from what the
// SolraTor code calls: a container whose Panels, in the order added, are stacked top to bottom at full width, each
// shown panel keeping the height code gave it and the last shown one taking the rest. If any panel has Dock set, the panels
// are laid out by their Dock instead.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1SplitContainer
{
    public class C1SplitContainer : Control, ISupportInitialize
    {
        public C1SplitContainer()
        {
            Panels = new SplitterPanelCollection(this);
        }

        public SplitterPanelCollection Panels { get; private set; }

        internal bool InLayout { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (C1SplitterPanel p in Panels)
                if (p.Dock != DockStyle.None) return;
            C1SplitterPanel last = null;
            foreach (C1SplitterPanel p in Panels)
                if (p.Shown) last = p;
            int y = 0;
            InLayout = true;
            foreach (C1SplitterPanel p in Panels)
            {
                if (!p.Shown) continue;
                int h = p == last ? System.Math.Max(0, ClientSize.Height - y) : p.WantedHeight;
                p.SetBounds(0, y, ClientSize.Width, h);
                y += h;
            }
            InLayout = false;
        }
    }
}
