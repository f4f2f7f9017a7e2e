/*
 * Wraps one docked TextBox as an editor for an int kept between Minimum and Maximum. Leave and
 * Return each run the same parse-and-clamp steps inline. Valid text is stored in _Value, written
 * back to both Text and Tag, and announced through ValueChanged, while invalid text is replaced by
 * the last stored value.
 */
using System;
using System.Windows.Forms;

namespace QuavaDor
{
    public partial class S1IntTextBox : UserControl
    {
        int _Value;

        public event EventHandler ValueChanged;

        public S1IntTextBox()
        {
            InitializeComponent();
            Maximum = int.MaxValue;
            Minimum = int.MinValue;
            // Shows the default 0 at start; the bounds cover the full int range, so nothing is
            // clamped until a caller narrows them.
            Value = _Value;
        }

        #region User
        public int Maximum { get; set; }
        public int Minimum { get; set; }
        public int Value
        {
            get { return this._Value; }
            set
            {
                _Value = value;
                // Values set from code skip clamping and don't raise ValueChanged.
                textBox1.Text = string.Format("{0}", _Value);
            }
        }
        public HorizontalAlignment TextAlign
        {
            get { return textBox1.TextAlign; }
            set { textBox1.TextAlign = value; }
        }
        #endregion

        #region Event
        private void textBox1_Leave(object sender, EventArgs e)
        {
            int tmpresult;

            // int.TryParse fails on text outside the int range, such as 3000000000, so that input
            // counts as invalid and never reaches the Maximum check; an empty box is invalid too.
            if (int.TryParse(textBox1.Text, out tmpresult))
            {
                // A parsed number past a bound is replaced by the bound, e.g. 150 with Maximum 100
                // becomes 100 with a 3-second tooltip under the box. ValueChanged is raised in
                // every valid case, clamped or not.
                if (tmpresult > Maximum)
                {
                    textBox1.Text = string.Format("{0}", Maximum);
                    textBox1.Tag = string.Format("{0}", Maximum);

                    _Value = Maximum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                }
                else if (tmpresult < Minimum)
                {
                    textBox1.Text = string.Format("{0}", Minimum);
                    textBox1.Tag = string.Format("{0}", Minimum);

                    _Value = Minimum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                }
                else
                {
                    textBox1.Text = string.Format("{0}", tmpresult);
                    textBox1.Tag = string.Format("{0}", tmpresult);

                    _Value = tmpresult;
                }

                if(ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else
            {
                // Invalid text is overwritten with the last stored value, silently and without an
                // event.
                textBox1.Text = string.Format("{0}", _Value);
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Same steps as textBox1_Leave; if focus leaves after Return, the text is parsed again
            // and ValueChanged fires a second time.
            if (e.KeyCode == Keys.Return)
            {
                int tmpresult;

                if (int.TryParse(textBox1.Text, out tmpresult))
                {
                    if (tmpresult > Maximum)
                    {
                        textBox1.Text = string.Format("{0}", Maximum);
                        textBox1.Tag = string.Format("{0}", Maximum);

                        _Value = Maximum;

                        ToolTip toolTip = new ToolTip();
                        toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                    }
                    else if (tmpresult < Minimum)
                    {
                        textBox1.Text = string.Format("{0}", Minimum);
                        textBox1.Tag = string.Format("{0}", Minimum);

                        _Value = Minimum;

                        ToolTip toolTip = new ToolTip();
                        toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                    }
                    else
                    {
                        textBox1.Text = string.Format("{0}", tmpresult);
                        textBox1.Tag = string.Format("{0}", tmpresult);

                        _Value = tmpresult;
                    }

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
                else
                {
                    textBox1.Text = string.Format("{0}", _Value);
                }
            }
        }
        #endregion
    }
}
