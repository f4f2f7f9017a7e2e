/*
 * Wraps one docked TextBox as an editor for a double clamped to Minimum and Maximum. The Value and
 * Point setters only rewrite the text, and typed text is read back by ConvertTo on focus loss, on
 * Return, or when a caller runs UpdateData. ConvertTo tries the engineering-notation parser first
 * and double.TryParse second. It then stores the result in _Value, mirrors the text into the
 * TextBox's Tag and raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuavaDor
{
    public partial class S1DoubleTextBox : UserControl
    {
        /// <summary>
        /// Built by the Point setter, e.g. "{0:0.00########}" for Point 2; null until Point is
        /// first set.
        /// </summary>
        string _Format;
        double _Value;

        public event EventHandler ValueChanged;

        int _MaxPoint = 10;
        int _Point = 2;

        public S1DoubleTextBox()
        {
            InitializeComponent();

            // Infinite bounds mean no clamping until a caller sets them. Point runs before Value
            // because the Value setter formats with _Format, and string.Format throws on a null
            // format.
            Maximum = double.PositiveInfinity;
            Minimum = double.NegativeInfinity;
            Point = _Point;
            Value = _Value;
        }

        #region User
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public double Value
        {
            get { return this._Value; }
            set
            {
                _Value = value;

                // Values set from code are neither clamped nor announced through ValueChanged.
                textBox1.Text = string.Format(_Format, _Value);
            }

        }
        public int Point
        {
            get { return this._Point; }
            set
            {
                _Point = value;
                // Ten places follow the point: the first Point of them are '0' and the rest '#'.
                // Point 2 gives "0.00########", so 1.5 shows as "1.50" and 1.23456 as "1.23456",
                // while Point above 10 still gives ten '0's. The text already shown is not
                // refreshed here.
                _Format = "{0:0.";
                for(int i = 0; i < _MaxPoint; i++)
                {
                    if(_Point > i)
                    {
                        _Format += "0";
                    }
                    else
                    {
                        _Format += "#";
                    }
                }
                _Format += "}";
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
            ConvertTo();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Leaving the box after Return parses again and raises ValueChanged a second time.
            if (e.KeyCode == Keys.Return)
            {
                ConvertTo();
            }
        }
        #endregion

        public void UpdateData()
        {
            ConvertTo();
        }

        void ConvertTo()
        {
            double tmpresult;
            string tmpstring = textBox1.Text;

            // Each lowercase u becomes the micro symbol of EngineeringFormatInfo.Default, so "1u"
            // can reach the engineering parser.
            if (tmpstring.Contains("u"))
            {
                tmpstring = tmpstring.Replace("u", NationalInstruments.EngineeringFormatInfo.Default.MicroSymbol);
            }
            if (NationalInstruments.EngineeringFormatInfo.Default.TryParse("s", tmpstring, System.Globalization.CultureInfo.CurrentCulture, out tmpresult))
            {
                // Out-of-range input is replaced by the bound: with Maximum 10, typing 25 leaves
                // 10 in the box and a 3-second tooltip beneath it. ValueChanged fires in every
                // parsed case, clamped or not.
                if (tmpresult > Maximum)
                {
                    textBox1.Text = string.Format(_Format, Maximum);
                    textBox1.Tag = string.Format(_Format, Maximum);

                    _Value = Maximum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                }
                else if (tmpresult < Minimum)
                {
                    textBox1.Text = string.Format(_Format, Minimum);
                    textBox1.Tag = string.Format(_Format, Minimum);

                    _Value = Minimum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                }
                else
                {
                    textBox1.Text = string.Format(_Format, tmpresult);
                    textBox1.Tag = string.Format(_Format, tmpresult);

                    _Value = tmpresult;
                }

                if(ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else if (double.TryParse(tmpstring, out tmpresult))
            {
                // Fallback for text the engineering parser rejects, with the same clamping as
                // above.
                if (tmpresult > Maximum)
                {
                    textBox1.Text = string.Format(_Format, Maximum);
                    textBox1.Tag = string.Format(_Format, Maximum);

                    _Value = Maximum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                }
                else if (tmpresult < Minimum)
                {
                    textBox1.Text = string.Format(_Format, Minimum);
                    textBox1.Tag = string.Format(_Format, Minimum);

                    _Value = Minimum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                }
                else
                {
                    textBox1.Text = string.Format(_Format, tmpresult);
                    textBox1.Tag = string.Format(_Format, tmpresult);

                    _Value = tmpresult;
                }

                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else
            {
                // Restores the current Value, whether it came from an accepted entry or the
                // Value setter.
                textBox1.Text = string.Format(_Format, _Value);

                // No event is raised and Tag keeps its old text.
                ToolTip toolTip = new ToolTip();
                toolTip.Show("ex) 1u, 1.0, 1e3", textBox1, 0, textBox1.Height, 3000);
            }
        }
    }
}
