// Stand-in for the ComponentOne ribbon label (C1.Win.C1Ribbon.RibbonLabel): a text in the status bar, painted in
// ForeColorOuter when that is set.
using System.Drawing;

namespace C1.Win.C1Ribbon
{
    public class RibbonLabel : RibbonItem
    {
        private Color _foreColorOuter = Color.Empty;

        public Color ForeColorOuter
        {
            get { return _foreColorOuter; }
            set { _foreColorOuter = value; Changed(); }
        }
    }
}
