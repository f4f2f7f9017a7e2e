/*
 * Wraps one docked TextBox as an editor for a double shown through the NationalInstruments
 * FormatString in CustomNumeric mode, with the Unit text appended. The Value, Point and Unit
 * setters all rebuild the text from _Value, _Format and _UnitString. When focus leaves or Return
 * is pressed, the text is parsed with the engineering parser, then with double.TryParse, and
 * clamped to Minimum and Maximum. The result is written back through the Value setter before
 * ValueChanged is raised. The text present when focus arrived is kept in _BackupText and put back
 * when parsing fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuavaDor
{
    public partial class S1SIUnitTextBox : UserControl
    {
        string _Format;
        double _Value;
        /// <summary>
        /// Text captured by textBox1_Enter when the box gains focus; restored on a failed parse, so
        /// edits made since then are dropped.
        /// </summary>
        string _BackupText;
        /// <summary>
        /// Suffix added after the formatted number; while null, the concatenation adds nothing.
        /// </summary>
        string _UnitString;

        public event EventHandler ValueChanged;

        int _Point = 2;

        public S1SIUnitTextBox()
        {
            InitializeComponent();

            Maximum = double.PositiveInfinity;
            Minimum = double.NegativeInfinity;
            // Point goes first so _Format is built before the Value setter creates a FormatString
            // from it.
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

                // Values set from code are not clamped and raise no ValueChanged, but the text is
                // rebuilt with the unit.
                NationalInstruments.UI.FormatString mFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.CustomNumeric, _Format);
                textBox1.Text = mFormat.FormatDouble(_Value) + _UnitString;
            }
        }
        public int Point
        {
            get { return this._Point; }
            set
            {
                _Point = value;
                // Point 2 gives the format "S2", and the text is refreshed right away with it.
                _Format = string.Format("S{0}", _Point);

                NationalInstruments.UI.FormatString mFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.CustomNumeric, _Format);
                textBox1.Text = mFormat.FormatDouble(_Value) + _UnitString;
            }
        }
        public string Unit
        {
            get { return _UnitString; }
            set
            {
                _UnitString = value;
                // Changing Unit re-renders the current value without touching _Value.
                NationalInstruments.UI.FormatString mFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.CustomNumeric, _Format);
                textBox1.Text = mFormat.FormatDouble(_Value) + _UnitString;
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
            double tmpresult;
            string tmpstring = textBox1.Text;

            if (tmpstring.Contains("u"))
            {
                tmpstring = tmpstring.Replace("u", NationalInstruments.EngineeringFormatInfo.Default.MicroSymbol);
            }

            // The text handed to the parsers still includes any unit suffix the Value setter
            // appended.
            if (NationalInstruments.EngineeringFormatInfo.Default.TryParse("s", tmpstring, System.Globalization.CultureInfo.CurrentCulture, out tmpresult))
            {
                // Clamping goes through Value, so the box shows the bound with its unit: with
                // Maximum 5 and input 8, Value becomes 5 and a 3-second tooltip names the limit.
                // ValueChanged follows in every parsed case.
                if (tmpresult > Maximum)
                {
                    Value = Maximum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                }
                else if (tmpresult < Minimum)
                {
                    Value = Minimum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                }
                else
                {
                    Value = tmpresult;
                }

                if (ValueChanged != null)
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
                    Value = Maximum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                }
                else if (tmpresult < Minimum)
                {
                    Value = Minimum;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                }
                else
                {
                    Value = tmpresult;
                }

                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else
            {
                // No event and no change to _Value; the text goes back to what it was on focus
                // entry, not to a fresh rendering of _Value.
                textBox1.Text = _BackupText;

                ToolTip toolTip = new ToolTip();
                toolTip.Show("ex) 1u, 1.0, 1e3", textBox1, 0, textBox1.Height, 3000);
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the same steps as textBox1_Leave; focus leaving afterwards repeats them
            // and raises ValueChanged again.
            if (e.KeyCode == Keys.Return)
            {
                double tmpresult;
                string tmpstring = textBox1.Text;

                if (tmpstring.Contains("u"))
                {
                    tmpstring = tmpstring.Replace("u", NationalInstruments.EngineeringFormatInfo.Default.MicroSymbol);
                }

                if (NationalInstruments.EngineeringFormatInfo.Default.TryParse("s", tmpstring, System.Globalization.CultureInfo.CurrentCulture, out tmpresult))
                {
                    if (tmpresult > Maximum)
                    {
                        Value = Maximum;

                        ToolTip toolTip = new ToolTip();
                        toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                    }
                    else if (tmpresult < Minimum)
                    {
                        Value = Minimum;

                        ToolTip toolTip = new ToolTip();
                        toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                    }
                    else
                    {
                        Value = tmpresult;
                    }

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
                else if (double.TryParse(tmpstring, out tmpresult))
                {
                    if (tmpresult > Maximum)
                    {
                        Value = Maximum;

                        ToolTip toolTip = new ToolTip();
                        toolTip.Show(string.Format("Max. Value : {0}", Maximum), textBox1, 0, textBox1.Height, 3000);
                    }
                    else if (tmpresult < Minimum)
                    {
                        Value = Minimum;

                        ToolTip toolTip = new ToolTip();
                        toolTip.Show(string.Format("Min. Value : {0}", Minimum), textBox1, 0, textBox1.Height, 3000);
                    }
                    else
                    {
                        Value = tmpresult;
                    }

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
                else
                {
                    textBox1.Text = _BackupText;

                    ToolTip toolTip = new ToolTip();
                    toolTip.Show("ex) 1u, 1.0, 1e3", textBox1, 0, textBox1.Height, 3000);
                }
            }
        }

        /// <summary>
        /// Enter here is the focus-entry event, not the Return key; it runs each time the box gains
        /// focus.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            // Snapshot used by both failure branches.
            _BackupText = textBox1.Text;
        }
        #endregion
    }
}
