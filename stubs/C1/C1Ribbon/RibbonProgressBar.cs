// Stand-in for the ComponentOne ribbon progress bar (C1.Win.C1Ribbon.RibbonProgressBar): a bar in the status bar
// filled in proportion to Value between Minimum and Maximum.
namespace C1.Win.C1Ribbon
{
    public class RibbonProgressBar : RibbonItem
    {
        private int _minimum, _maximum = 100, _value;

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Changed(); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Changed(); }
        }

        public int Value
        {
            get { return _value; }
            set { _value = value; Changed(); }
        }
    }
}
