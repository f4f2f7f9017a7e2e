// Stand-in for the ComponentOne split container's panel list (C1SplitContainer.Panels): adding a panel makes it a
// child of the container, placed after the panels added before it.
using System.Collections.ObjectModel;

namespace C1.Win.C1SplitContainer
{
    public class SplitterPanelCollection : Collection<C1SplitterPanel>
    {
        private readonly C1SplitContainer _owner;

        internal SplitterPanelCollection(C1SplitContainer owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, C1SplitterPanel item)
        {
            base.InsertItem(index, item);
            _owner.Controls.Add(item);
            _owner.PerformLayout();
        }

        protected override void RemoveItem(int index)
        {
            _owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
            _owner.PerformLayout();
        }
    }
}
