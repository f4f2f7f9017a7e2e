// Stand-in for the ComponentOne ribbon item base (C1.Win.C1Ribbon.RibbonItem): an item of a C1StatusBar pane with
// a name, text and visibility; a change repaints the status bar that holds it.
using System.ComponentModel;

namespace C1.Win.C1Ribbon
{
    public abstract class RibbonItem : Component
    {
        private string _text = "";
        private bool _visible = true;

        internal C1StatusBar Owner { get; set; }

        public string Name { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        protected void Changed()
        {
            if (Owner != null) Owner.Invalidate();
        }
    }
}
