// Stand-in for the ComponentOne status bar item list (C1StatusBar.LeftPaneItems): the items shown left to right.
using System.Collections.ObjectModel;

namespace C1.Win.C1Ribbon
{
    public class RibbonItemCollection : Collection<RibbonItem>
    {
        private readonly C1StatusBar _owner;

        internal RibbonItemCollection(C1StatusBar owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _owner.Invalidate();
        }
    }
}
