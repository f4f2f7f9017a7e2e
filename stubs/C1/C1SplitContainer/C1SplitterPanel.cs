// Stand-in for the ComponentOne splitter panel (C1.Win.C1SplitContainer.C1SplitterPanel): a plain panel holding
// child controls at their own positions; its container stacks it at the height last given to it by code (Size,
// Height, resources). Text (the caption) and the sizing options are kept as set. Showing or hiding it lays the
// container out again.
using System.Windows.Forms;

namespace C1.Win.C1SplitContainer
{
    public class C1SplitterPanel : Panel
    {
        private bool _shown = true;
        private int _wantedHeight = -1;

        public bool KeepRelativeSize { get; set; }
        public bool Resizable { get; set; }

        /// <summary>Its own visibility, whether or not its parent is shown.</summary>
        internal bool Shown { get { return _shown; } }

        /// <summary>The height given by code, which the container's layout keeps.</summary>
        internal int WantedHeight { get { return _wantedHeight < 0 ? Height : _wantedHeight; } }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            C1SplitContainer owner = Parent as C1SplitContainer;
            if ((owner == null || !owner.InLayout) && (specified & BoundsSpecified.Height) != 0) _wantedHeight = height;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void SetVisibleCore(bool value)
        {
            _shown = value;
            base.SetVisibleCore(value);
            if (Parent != null) Parent.PerformLayout();
        }
    }
}
