/*
 * Wraps one docked TextBox as an editor for a TimeSpan whose seconds are snapped down to a
 * multiple of UnitTime. ConvertTo runs on focus loss, on Return or through UpdateData, and reads
 * the text as seconds. It keeps the unsnapped TimeSpan in the control's Tag, stores the snapped
 * one and rewrites the text in the style chosen by TextType.
 */
using System;
using System.Windows.Forms;

namespace QuavaDor
{
    public partial class S1TimeTextBox : UserControl
    {
        public enum eTextType
        {
            Default,
            Simple,
        } 

        /// <summary>
        /// Selects which CommonLib.CoTypeString formatter renders the text; Default until set.
        /// </summary>
        eTextType _TextType;
        TimeSpan _Value;

        public event EventHandler ValueChanged;

        public S1TimeTextBox()
        {
            InitializeComponent();

            Value = _Value;
        }

        #region User
        public TimeSpan Value
        {
            get { return this._Value; }
            set
            {
                _Value = value;

                switch (_TextType)
                {
                    case eTextType.Default:
                        textBox1.Text = CommonLib.CoTypeString.TimeToString(_Value);
                        break;

                    case eTextType.Simple:
                        textBox1.Text = CommonLib.CoTypeString.TimeToStringIV(_Value);
                        break;
                }
            }
        }
        /// <summary>
        /// Step in seconds, 0.005 unless changed; zero or below turns snapping off.
        /// </summary>
        double _UnitTime = 0.005;
        public double UnitTime
        {
            get { return this._UnitTime; }
            set
            {
                _UnitTime = value;
            }
        }
        public eTextType TextType 
        {
            get { return this._TextType; }
            set
            {
                _TextType = value;
                // Re-running the Value setter redraws the current time in the new style.
                Value = _Value;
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

            if (tmpstring.Contains("u"))
            {
                tmpstring = tmpstring.Replace("u", NationalInstruments.EngineeringFormatInfo.Default.MicroSymbol);
            }
            // A number is read as seconds; anything else goes to CommonLib.CoTypeString.StringToTimeSpan on
            // the raw text, without the u replacement.
            if(!NationalInstruments.EngineeringFormatInfo.Default.TryParse("s", tmpstring, System.Globalization.CultureInfo.CurrentCulture, out tmpresult))
            {
                tmpresult = CommonLib.CoTypeString.StringToTimeSpan(textBox1.Text).TotalSeconds;
            }

            // Tag gets the unsnapped time; TimeSpan counts 10,000,000 ticks per second, and the
            // cast drops any fraction of a tick.
            this.Tag = new TimeSpan((long)(tmpresult * 10000000));

            if (_UnitTime > 0.0)
            {
                // Anything at or below one step becomes one step, so 0 or a negative entry yields
                // 0.005 s. Larger values are floored, e.g. 0.0123 / 0.005 = 2.46, floored to 2,
                // giving 0.010 s.
                tmpresult = _UnitTime >= tmpresult ? _UnitTime : _UnitTime * Math.Floor((tmpresult / _UnitTime));
            }

            _Value = new TimeSpan((long)(tmpresult * 10000000));

            switch (_TextType)
            {
                case eTextType.Default:
                    textBox1.Text = CommonLib.CoTypeString.TimeToString(_Value);
                    break;

                case eTextType.Simple:
                    textBox1.Text = CommonLib.CoTypeString.TimeToStringIV(_Value);
                    break;
            }

            // Raised on every run, even when the stored time has not changed.
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }
    }
}
