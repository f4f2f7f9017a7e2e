// Stand-in part for the National Instruments graph collections (axes, plots, cursors, annotations of a graph),
// written from what the SolraTor code calls: a list with Add/AddRange/Insert/Remove/
// Contains/IndexOf/Clear/Count/indexer that ties each item to the graph and repaints it on every change.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public class GraphElementCollection<T> : Collection<T> where T : GraphElement
    {
        private readonly ScatterGraph _owner;

        internal GraphElementCollection(ScatterGraph owner)
        {
            _owner = owner;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item != null)
                item.Owner = _owner;
            _owner.ElementChanged(true);
        }

        protected override void SetItem(int index, T item)
        {
            if (this[index] != null)
                this[index].Owner = null;
            base.SetItem(index, item);
            if (item != null)
                item.Owner = _owner;
            _owner.ElementChanged(true);
        }

        protected override void RemoveItem(int index)
        {
            if (this[index] != null)
                this[index].Owner = null;
            base.RemoveItem(index);
            _owner.ElementChanged(true);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                if (item != null)
                    item.Owner = null;
            base.ClearItems();
            _owner.ElementChanged(true);
        }
    }
}
