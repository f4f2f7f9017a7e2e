/*
 * WinForms TextBox subclasses that turn typed text into a stored numeric or time value when the
 * user presses Enter or leaves the box. Each keeps its value in a private field, and its
 * value-property setters rewrite Text from that field, so assignments and commits both leave Text
 * showing the stored value. A commit runs a private converter: the floating-point boxes replace a
 * typed 'u' with the micro symbol, try the engineering-notation parser, then plain Double parsing.
 * Most boxes clamp to their limits with a three-second tooltip and raise ValueChanged.
 * MultiTextBox switches among time, int and double handling by TextBoxType.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using NationalInstruments;
using NationalInstruments.UI;

namespace CommonLib
{
    #region SIUnitTextBox
    /// <summary>
    /// Double entry box that shows its value in the format built from Point, followed by the Unit
    /// text. Typed input is parsed and clamped by ConvertTo on Enter or when focus leaves.
    /// </summary>
    public class SIUnitTextBox : TextBox
    {
        /// <summary>
        /// Raised after every successful parse of typed text, including when the result was clamped
        /// or equals the old value. It is not raised when the text cannot be parsed.
        /// </summary>
        public event EventHandler ValueChanged;

        private double _Value = 0.0;

        /// <summary>
        /// The constructor sets both limits to the infinities, so no clamping happens until a
        /// caller sets them.
        /// </summary>
        public double Maximum { set; get; }
        public double Minimum { set; get; }

        /// <summary>
        /// Setting stores the number and immediately rewrites Text. The setter does not raise
        /// ValueChanged, so programmatic changes are silent.
        /// </summary>
        public double Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;

                // _Format must already have been built by the Point setter; the constructor sets
                // Point before Value for that reason.
                FormatString _SINum = new FormatString(FormatStringMode.Standard, this._Format);
                this.Text = _SINum.FormatDouble(this._Value) + this._UnitString;
            }
        }

        /// <summary>
        /// Digit count placed after the 'S' format code. Changing it rebuilds _Format and redraws
        /// the current value; for example, 3 gives "S3".
        /// </summary>
        private int _Point = 2;
        public int Point
        {
            get
            {
                return this._Point;
            }
            set
            {
                this._Point = value;
                this._Format = string.Format("S{0}", this._Point);

                FormatString _SINum = new FormatString(FormatStringMode.Standard, this._Format);
                this.Text = _SINum.FormatDouble(this._Value) + this._UnitString;
            }
        }
        /// <summary>
        /// Format string handed to FormatString; it stays null until Point is first set.
        /// </summary>
        private string _Format;

        /// <summary>
        /// Suffix appended after the formatted number. It starts null, which string concatenation
        /// treats as empty.
        /// </summary>
        private string _UnitString;
        public string Unit
        {
            get
            {
                return this._UnitString;
            }
            set
            {
                this._UnitString = value;

                FormatString _SINum = new FormatString(FormatStringMode.Standard, this._Format);
                this.Text = _SINum.FormatDouble(this._Value) + this._UnitString;
            }
        }
        /// <summary>
        /// Hooks the two commit triggers: losing focus and pressing Enter both run ConvertTo.
        /// </summary>
        private void InitializeComponent()
        {
            this.Leave += new System.EventHandler(SIUnitTextBox_Leave);
            this.KeyDown += new KeyEventHandler(SIUnitTextBox_KeyDown);
        }
        /// <summary>
        /// Receives the redrawn text of the current value when typed input cannot be parsed.
        /// </summary>
        private string _BackupText = string.Empty;
        /// <summary>
        /// Order matters here. Point builds _Format before Value formats with it, and assigning
        /// each to its own field runs the setters so the initial Text shows 0 in that format.
        /// </summary>
        public SIUnitTextBox()
        {
            InitializeComponent();
            this.Maximum = double.PositiveInfinity;
            this.Minimum = double.NegativeInfinity;

            this.Point = this._Point;
            this.Value = this._Value;
        }
        private void SIUnitTextBox_Leave(object sender, EventArgs e)
        {
            ConvertTo();
        }

        /// <summary>
        /// Only Enter commits; every other key is left to the TextBox.
        /// </summary>
        private void SIUnitTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            ConvertTo();
        }

        /// <summary>
        /// Commit routine. Example: typed "2.5u" becomes 2.5 followed by the micro symbol, and the
        /// engineering parser reads it as 2.5e-6. If that lies within Minimum..Maximum it becomes
        /// Value, which rewrites Text in the S format with Unit.
        /// </summary>
        private void ConvertTo()
        {
            string _TempStr = this.Text;
            // Lets users type the ASCII letter u for micro, since the parser expects the library's
            // micro symbol. Every u in the text is replaced, not just a trailing one.
            if (_TempStr.Contains("u"))
            {
                _TempStr = _TempStr.Replace("u", EngineeringFormatInfo.Default.MicroSymbol);
            }

            double _Result;
            // First attempt reads engineering notation with SI prefixes under the current culture.
            // On failure, the plain Double parser is tried below.
            if (EngineeringFormatInfo.Default.TryParse("s", _TempStr, CultureInfo.CurrentCulture, out _Result))
            {

                // Out-of-range input is replaced by the nearest limit, and a tooltip naming that
                // limit is shown just under the box for 3000 ms.
                if (_Result > this.Maximum)
                {
                    this.Value = this.Maximum;

                    // A new ToolTip object is created for each message.
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Max. Value : {0}", this.Maximum), this, 0, this.Height, 3000);
                }
                else if (_Result < this.Minimum)
                {
                    this.Value = this.Minimum;
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Min. Value : {0}", this.Minimum), this, 0, this.Height, 3000);
                }
                else
                {
                    this.Value = _Result;
                }

                // Fires after the clamp, so handlers read the final Value.
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else
            {
                double _DoubleResult;
                // Fallback for text the engineering parser rejects, using Double.TryParse with the
                // current culture. The clamping and event below mirror the branch above.
                if (Double.TryParse(_TempStr, out _DoubleResult))
                {
                    if (_DoubleResult > this.Maximum)
                    {
                        this.Value = this.Maximum;

                        ToolTip tipToolTip = new ToolTip();
                        tipToolTip.Show(string.Format("Max. Value : {0}", this.Maximum), this, 0, this.Height, 3000);
                    }
                    else if (_DoubleResult < this.Minimum)
                    {
                        this.Value = this.Minimum;
                        ToolTip tipToolTip = new ToolTip();
                        tipToolTip.Show(string.Format("Min. Value : {0}", this.Minimum), this, 0, this.Height, 3000);
                    }
                    else
                    {
                        this.Value = _DoubleResult;
                    }

                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new EventArgs());
                    }
                }
                else
                {
                    // Neither parser accepted the text. The current Value is redrawn, discarding
                    // the edit, and a hint with sample inputs is shown; ValueChanged is not
                    // raised.
                    _BackupText = new FormatString(FormatStringMode.Standard, this._Format).FormatDouble(this._Value) + this._UnitString;
                    this.Text = _BackupText;
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show("ex) 1u, 1.0, 1e3", this, 0, this.Height, 3000);
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Double entry box that displays through CoTypeString.DoubleToString with 4 as its second
    /// argument. Parsing and clamping follow the same two-parser path as SIUnitTextBox, but without
    /// a unit suffix.
    /// </summary>
    public class ExpTextBox : TextBox
    {
        public event EventHandler ValueChanged;

        private double _Value = 0.0;

        public double Maximum { set; get; }
        public double Minimum { set; get; }

        /// <summary>
        /// The setter stores and redraws, but does not touch Tag and does not raise ValueChanged.
        /// </summary>
        public double Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;


                this.Text = CoTypeString.DoubleToString(value, 4);
            }
        }
        private void InitializeComponent()
        {
            this.Leave += new System.EventHandler(ExpTextBox_Leave);
            this.KeyDown += new KeyEventHandler(ExpTextBox_KeyDown);
        }
        /// <summary>
        /// Assigning _Value back through Value runs the setter, so the initial Text shows the
        /// formatted 0.
        /// </summary>
        public ExpTextBox()
        {
            InitializeComponent();
            this.Maximum = double.PositiveInfinity;
            this.Minimum = double.NegativeInfinity;
            this.Value = this._Value;
        }
        private void ExpTextBox_Leave(object sender, EventArgs e)
        {
            ConvertTo();
        }

        private void ExpTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            ConvertTo();
        }

        /// <summary>
        /// Unlike SIUnitTextBox, the branches below write Text, Tag and the _Value field directly
        /// instead of going through Value. As a result, Tag holds the same formatted string as Text
        /// after every accepted commit.
        /// </summary>
        private void ConvertTo()
        {
            string _TempStr = this.Text;
            if (_TempStr.Contains("u"))
            {
                _TempStr = _TempStr.Replace("u", EngineeringFormatInfo.Default.MicroSymbol);
            }

            double _Result;
            if (EngineeringFormatInfo.Default.TryParse("s", _TempStr, CultureInfo.CurrentCulture, out _Result))
            {

                // Clamp example: with Maximum 10, typed "1e3" parses to 1000, so Text, Tag and
                // _Value all take 10 and the tooltip reads Max. Value : 10.
                if (_Result > this.Maximum)
                {
                    this.Text = CoTypeString.DoubleToString(this.Maximum, 4);
                    this.Tag = CoTypeString.DoubleToString(this.Maximum, 4);
                    this._Value = this.Maximum;

                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Max. Value : {0}", this.Maximum), this, 0, this.Height, 3000);
                }
                else if (_Result < this.Minimum)
                {
                    this.Text = CoTypeString.DoubleToString(this.Minimum, 4);
                    this.Tag = CoTypeString.DoubleToString(this.Minimum, 4);
                    this._Value = this.Minimum;

                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Min. Value : {0}", this.Minimum), this, 0, this.Height, 3000);
                }
                else
                {
                    this.Text = CoTypeString.DoubleToString(_Result, 4);
                    this.Tag = CoTypeString.DoubleToString(_Result, 4);
                    this._Value = _Result;


                }

                // Raised once, after whichever of the three branches ran.
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
            }
            else
            {
                double _DoubleResult;
                // Plain Double fallback. Its clamp and event steps match the engineering branch
                // above.
                if (Double.TryParse(_TempStr, out _DoubleResult))
                {
                    if (_DoubleResult > this.Maximum)
                    {
                        this.Text = CoTypeString.DoubleToString(this.Maximum, 4);
                        this.Tag = CoTypeString.DoubleToString(this.Maximum, 4);
                        this._Value = this.Maximum;

                        ToolTip tipToolTip = new ToolTip();
                        tipToolTip.Show(string.Format("Max. Value : {0}", this.Maximum), this, 0, this.Height, 3000);
                    }
                    else if (_DoubleResult < this.Minimum)
                    {
                        this.Text = CoTypeString.DoubleToString(this.Minimum, 4);
                        this.Tag = CoTypeString.DoubleToString(this.Minimum, 4);
                        this._Value = this.Minimum;

                        ToolTip tipToolTip = new ToolTip();
                        tipToolTip.Show(string.Format("Min. Value : {0}", this.Minimum), this, 0, this.Height, 3000);
                    }
                    else
                    {
                        this.Text = CoTypeString.DoubleToString(_DoubleResult, 4);
                        this.Tag = CoTypeString.DoubleToString(_DoubleResult, 4);
                        this._Value = _DoubleResult;
                    }


                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                }
                else
                {
                    // Restores the text of the current Value through Tag.
                    this.Tag = CoTypeString.DoubleToString(this._Value, 4);
                    this.Text = (string)this.Tag;
                    // No event is raised for rejected text, and the hint lists accepted input
                    // forms.
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show("ex) 1u, 1.0, 1e3", this, 0, this.Height, 3000);
                }
            }
        }

        /// <summary>
        /// Lets code commit whatever is in Text without waiting for Enter or focus loss. It runs
        /// the same parse, clamp and ValueChanged path.
        /// </summary>
        public void UpdateData()
        {
            ConvertTo();
        }


    }

    /// <summary>
    /// Integer entry box that accepts only what int.TryParse reads, with no SI prefixes or u
    /// handling.
    /// </summary>
    public class IntTextBox : TextBox
    {
        public event EventHandler ValueChanged;

        private int _Value = 0;

        /// <summary>
        /// The constructor sets the limits to the full int range, so clamping only starts once a
        /// caller narrows them.
        /// </summary>
        public int Maximum { set; get; }
        public int Minimum { set; get; }

        public int Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;

                this.Text = string.Format("{0}", value);
            }
        }
        private void InitializeComponent()
        {
            this.Leave += new System.EventHandler(IntTextBox_Leave);
            this.KeyDown += new KeyEventHandler(IntTextBox_KeyDown);
        }
        public IntTextBox()
        {
            InitializeComponent();
            this.Maximum = int.MaxValue;
            this.Minimum = int.MinValue;
            // Runs the Value setter so the initial Text shows 0.
            this.Value = this._Value;
        }
        private void IntTextBox_Leave(object sender, EventArgs e)
        {
            ConvertTo();
        }

        private void IntTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            ConvertTo();
        }

        /// <summary>
        /// Text too large for int, such as "3000000000", fails int.TryParse instead of being
        /// clamped, so it falls into the restore branch.
        /// </summary>
        private void ConvertTo()
        {
            int _Result;

            if (int.TryParse(this.Text, out _Result))
            {
                // With Minimum 1 and Maximum 100, typed "250" shows 100 and stores 100 in both Tag
                // and _Value, followed by the Max tooltip.
                if (_Result > this.Maximum)
                {
                    this.Text = string.Format("{0}", this.Maximum);
                    this.Tag = string.Format("{0}", this.Maximum);
                    this._Value = this.Maximum;

                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Max. Value : {0}", this.Maximum), this, 0, this.Height, 3000);
                }
                else if (_Result < this.Minimum)
                {
                    this.Text = string.Format("{0}", this.Minimum);
                    this.Tag = string.Format("{0}", this.Minimum);
                    this._Value = this.Minimum;

                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Min. Value : {0}", this.Minimum), this, 0, this.Height, 3000);
                }
                else
                {
                    this.Text = string.Format("{0}", _Result);
                    this.Tag = string.Format("{0}", _Result);
                    this._Value = _Result;
                }

                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
            }
            else
            {
                // Rejected text is replaced by the current value. Unlike the floating-point boxes,
                // no hint tooltip is shown, Tag is left as it was, and no event is raised.
                this.Text = string.Format("{0}", this._Value);
            }
        }
    }

    /// <summary>
    /// One box that can act as a time, int or double entry; TextBoxType picks which stored value is
    /// shown and which converter runs. Each mode keeps its own value and limits, so switching modes
    /// redraws the value last stored for the new mode rather than converting the current text.
    /// </summary>
    public class MultiTextBox : TextBox
    {
        /// <summary>
        /// Several names share a value: Time, TimeSpan and TIMEHHMMSS equal TIME, and SCIENTIFIC
        /// equals EXP. Switches therefore only see five distinct modes plus NULL.
        /// </summary>
        public enum eTextBoxType
        {
            TIME = 0,
            INT = 1,
            DOUBLE = 2,
            SI = 3,
            EXP = 4,
            NULL = 5,
            Time = TIME,
            TimeSpan = TIME,
            TIMEHHMMSS = TIME,
            SCIENTIFIC = EXP,
        }

        /// <summary>
        /// Only two distinct values exist: Short equals Simple, and every other alias equals
        /// Default.
        /// </summary>
        public enum eTextType
        { 
            Default = 0,
            Simple = 1,
            Normal = Default,
            Double = Default,
            Time = Default,
            Int = Default,
            Second = Default,
            Short = Simple,
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Stays at its default of TIME (0) until TextBoxType is set, which decides what the
        /// constructor draws first.
        /// </summary>
        private eTextBoxType _TextBoxType;


        #region Variables
        private eTextType _TextType;
        private TimeSpan _TimeValue = new TimeSpan(0, 0, 0);
        private string _DoubleFormat;
        private string _SIFormat;
        #endregion

        #region Properties
        /// <summary>
        /// Text is rewritten only in TIME mode, so the stored time can be set while another mode is
        /// shown.
        /// </summary>
        public TimeSpan TimeValue
        {
            set
            {
                this._TimeValue = value;

                // Default style uses CoTypeString.TimeToString, and Simple uses TimeToStringIV.
                if (this._TextBoxType == eTextBoxType.TIME)
                {
                    if (_TextType == eTextType.Default)
                        this.Text = CoTypeString.TimeToString(this._TimeValue);
                    else if (_TextType == eTextType.Simple)
                    {
                        this.Text = CoTypeString.TimeToStringIV(this._TimeValue);
                    }
                }
            }
            get
            {
                return this._TimeValue;
            }
        }

        /// <summary>
        /// Step used for time snapping in ConvertToTime. It is 0 by default, which turns snapping
        /// off.
        /// </summary>
        private double _UnitTime = 0.00;
        public double UnitTime
        {
            set
            {
                this._UnitTime = value;
            }

            get
            {
                return this._UnitTime;
            }
        }

        /// <summary>
        /// Reassigning TimeValue redraws the time in the new style when TIME mode is active.
        /// </summary>
        public eTextType TextType{
            set
            {
                this._TextType = value;
                this.TimeValue = this._TimeValue;
                
            }
            get
            {
                return this._TextType;
            }
        }

        /// <summary>
        /// Time limits default to the full TimeSpan range.
        /// </summary>
        private TimeSpan _TimeMax = TimeSpan.MaxValue;
        public TimeSpan TimeMax
        {
            set
            {
                this._TimeMax = value;
            }

            get
            {
                return this._TimeMax;
            }
        }

        private TimeSpan _TimeMin = TimeSpan.MinValue;
        public TimeSpan TimeMin
        {
            set
            {
                this._TimeMin = value;
            }

            get
            {
                return this._TimeMin;
            }
        }

        /// <summary>
        /// Starts at 1, unlike the other stored values, which start at zero.
        /// </summary>
        private int _IntValue = 1;
        public int IntValue
        {
            set
            {
                this._IntValue = value;
                
                if (this._TextBoxType == eTextBoxType.INT)
                    this.Text = string.Format("{0}", this._IntValue);
            }
            get
            {
                return this._IntValue;            
            }
        }

        private int _IntMax = int.MaxValue;
        public int IntMax
        {
            set
            {
                this._IntMax = value;
            }

            get
            {
                return this._IntMax;
            }
        }
        private int _IntMin = int.MinValue;
        public int IntMin
        {
            set
            {
                this._IntMin = value;
            }
            get
            {
                return this._IntMin;
            }
        }

        /// <summary>
        /// How the value is redrawn depends on the mode. EXP uses CoTypeString.DoubleToString with
        /// 4, DOUBLE uses the pattern built by DoublePoint, and SI uses the 'S' format plus Unit;
        /// TIME, INT and NULL leave Text alone.
        /// </summary>
        private double _DoubleValue = 0;
        public double DoubleValue
        {
            set
            {
                this._DoubleValue = value;
                switch (_TextBoxType)
                {
                    case eTextBoxType.EXP:
                        this.Text = CoTypeString.DoubleToString(this._DoubleValue, 4);
                        break;
                    case eTextBoxType.DOUBLE:
                        // string.Format needs _DoubleFormat, which the constructor builds through
                        // DoublePoint.
                        this.Text = string.Format(_DoubleFormat, this._DoubleValue);
                        break;
                    case eTextBoxType.SI:
                        FormatString _SINum = new FormatString(FormatStringMode.Standard, this._SIFormat);
                        this.Text = _SINum.FormatDouble(this._DoubleValue) + this._UnitString;
                        break;
                }
                
            }
            get
            {
                return this._DoubleValue;
            }
        }

        /// <summary>
        /// Defaults are the finite double extremes, so a parsed infinity is clamped to them.
        /// </summary>
        private double _DoubleMax = double.MaxValue;
        public double DoubleMax
        {
            set
            {
                this._DoubleMax = value;
            }

            get
            {
                return this._DoubleMax;
            }
        }
        private double _DoubleMin = double.MinValue;
        public double DoubleMin
        {
            set
            {
                this._DoubleMin = value;
            }
            get
            {
                return this._DoubleMin;
            }
        }

        /// <summary>
        /// Total number of decimal places the DOUBLE pattern allows.
        /// </summary>
        private int _MaxPoint = 10;
        private int _DoublePoint = 2;
        /// <summary>
        /// Builds a pattern with DoublePoint fixed zeros, then optional digits up to _MaxPoint
        /// places. For example, 2 gives "{0:0.00########}", so 1.5 shows as 1.50 and 1.23456 as
        /// 1.23456. Text is not redrawn here; it changes on the next DoubleValue assignment.
        /// </summary>
        public int DoublePoint
        {
            set
            {
                this._DoublePoint = value;
                this._DoubleFormat = "{0:0.";
                for (int i = 0; i < _MaxPoint; i++)
                {
                    if (_DoublePoint > i)
                        _DoubleFormat += "0";
                    else
                        _DoubleFormat += "#";
                }
                _DoubleFormat += "}";
            }
            get
            {
                return this._DoublePoint;
            }
        }
        /// <summary>
        /// Rebuilds the 'S' format and redraws through DoubleValue, which only changes Text in SI,
        /// DOUBLE or EXP mode.
        /// </summary>
        private int _SIPoint = 2;
        public int SIPoint
        {
            set
            {
                this._SIPoint = value;
                this._SIFormat = string.Format("S{0}", this._SIPoint);

                this.DoubleValue = this._DoubleValue;
            }
            get
            {
                return this._SIPoint;
            }
        }

        /// <summary>
        /// Unit suffix used in SI mode; setting it redraws through DoubleValue.
        /// </summary>
        private string _UnitString = string.Empty;
        public string Unit
        {
            set
            {
                this._UnitString = value;

                this.DoubleValue = this._DoubleValue;
            }

            get
            {
                return this._UnitString;
            }
        }

        /// <summary>
        /// Switching mode enables the box and redraws the value stored for the new mode. NULL
        /// disables the box and clears Text, after which the key and leave handlers do nothing.
        /// </summary>
        public eTextBoxType TextBoxType
        {
            set
            {
                this._TextBoxType = value;
                switch (_TextBoxType)
                {
                    case eTextBoxType.TIME:
                        this.Enabled = true;
                        this.TimeValue = this._TimeValue;
                        break;
                    case eTextBoxType.INT:
                        this.Enabled = true;
                        this.IntValue = this._IntValue;
                        break;
                    case eTextBoxType.DOUBLE:
                    case eTextBoxType.SI:
                    case eTextBoxType.EXP:
                        this.Enabled = true;
                        this.DoubleValue = this._DoubleValue;
                        break;
                    case eTextBoxType.NULL:
                        this.Enabled = false;
                        this.Text = string.Empty;
                        break;
                }
                
            }
            get
            {
                return this._TextBoxType;
            }
        }
        #endregion

        #region Methods
        private void InitializeComponent()
        {
            this.Leave += new System.EventHandler(MultiTextBox_Leave);
            this.KeyDown += new KeyEventHandler(MultiTextBox_KeyDown);
        }
        /// <summary>
        /// The switch runs while the mode is still TIME, so only the time is drawn. The DOUBLE and
        /// SI format strings are built afterwards by the two point setters, and they must exist
        /// before any DOUBLE or SI redraw.
        /// </summary>
        public MultiTextBox()
        {
            InitializeComponent();
            switch (_TextBoxType)
            {
                case eTextBoxType.TIME:
                    this.TimeValue = this._TimeValue;
                    break;
                case eTextBoxType.DOUBLE:
                case eTextBoxType.SI:
                case eTextBoxType.EXP:
                    this.DoubleValue = this._DoubleValue;
                    break;
                case eTextBoxType.INT:
                    this.IntValue = this._IntValue;
                    break;
            }

            this.DoublePoint = this._DoublePoint;
            this.SIPoint = this._SIPoint;
        }
        /// <summary>
        /// Dispatches to the converter for the current mode. NULL mode matches no case, so nothing
        /// happens, and a disabled box returns early.
        /// </summary>
        private void MultiTextBox_Leave(object sender, EventArgs e)
        {
            if (!this.Enabled)
                return;
            switch (this._TextBoxType)
            {
                case eTextBoxType.TIME:
                    ConvertToTime();
                    break;
                case eTextBoxType.INT:
                    ConvertToInt();
                    break;
                case eTextBoxType.DOUBLE:
                case eTextBoxType.SI:
                case eTextBoxType.EXP:
                    ConvertToDouble();
                    break;
            }

        }

        private void MultiTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.Enabled)
                return;

            if (e.KeyCode != Keys.Enter)
                return;

            switch (this._TextBoxType)
            {
                case eTextBoxType.TIME:
                    ConvertToTime();
                    break;
                case eTextBoxType.INT:
                    ConvertToInt();
                    break;
                case eTextBoxType.DOUBLE:
                case eTextBoxType.SI:
                case eTextBoxType.EXP:
                    ConvertToDouble();
                    break;
            }
        }
        /// <summary>
        /// Reads the text either as an engineering-notation number of seconds or, failing that,
        /// through CoTypeString.StringToTimeSpan on the unmodified Text. It then snaps, converts to
        /// ticks and clamps. There is no rejection branch, so ValueChanged is raised after every
        /// pass that reaches the end.
        /// </summary>
        private void ConvertToTime()
        {
            double _Result;
            string _TempStr = this.Text;
            if (_TempStr.Contains("u"))
            {
                _TempStr = _TempStr.Replace("u", EngineeringFormatInfo.Default.MicroSymbol);
            }

            if (!EngineeringFormatInfo.Default.TryParse("s", _TempStr, CultureInfo.CurrentCulture, out _Result))
            {
                _Result = CoTypeString.StringToTimeSpan(this.Text).TotalSeconds;
            }

            // Snapping rounds down to a multiple of UnitTime, but anything at or below one step
            // becomes exactly one step. Example with 0.005: 0.0123 gives Math.Floor(2.46) = 2, so
            // 0.01; 0.003, 0 or a negative value gives 0.005.
            if (this._UnitTime > 0.0)
            {
                _Result = this._UnitTime >= _Result ? this._UnitTime : this._UnitTime * Math.Floor(_Result / this._UnitTime);
            }


            // TimeSpan counts 1e7 ticks per second, and the cast to long drops any fraction of a
            // tick; for example, 0.01 s becomes 100000 ticks.
            this._TimeValue = new TimeSpan((long)(_Result * 1e7));

            // The unclamped result is written to the field first so it can be compared. The
            // TimeValue setter then redraws either the limit or the value itself.
            if (this._TimeValue > this._TimeMax)
            {
                this.TimeValue = this._TimeMax;
                ToolTip tipToolTip = new ToolTip();
                tipToolTip.Show(string.Format("Max. Value : {0}", this._TimeMax), this, 0, this.Height, 3000);
            }
            else if (this._TimeValue < this._TimeMin)
            {
                this.TimeValue = this._TimeMin;
                ToolTip tipToolTip = new ToolTip();
                tipToolTip.Show(string.Format("Min. Value : {0}", this._TimeMin), this, 0, this.Height, 3000);
            }
            else
            {
                this.TimeValue = this._TimeValue;
            }

            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Same parse-clamp-notify pattern as IntTextBox, but results go through the IntValue
        /// setter, which redraws only in INT mode.
        /// </summary>
        private void ConvertToInt()
        {
            int _Result;
            if (int.TryParse(this.Text, out _Result))
            {
                if (_Result > this._IntMax)
                {
                    this.IntValue = this._IntMax;
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Max. Value : {0}", this._IntMax), this, 0, this.Height, 3000);
                }
                else if (_Result < this._IntMin)
                {
                    this.IntValue = this._IntMin;
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Min. Value : {0}", this._IntMin), this, 0, this.Height, 3000);
                }
                else
                {
                    this.IntValue = _Result;
                }

                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else
            {
                // Rejected text redraws the stored int silently, with no tooltip and no event.
                this.IntValue = this._IntValue;
            }
        }

        /// <summary>
        /// Tries the engineering parse first and the plain Double parse second. Both accepted paths
        /// clamp to DoubleMin/DoubleMax and raise ValueChanged, while rejected text redraws the
        /// stored double and shows the sample-input hint.
        /// </summary>
        private void ConvertToDouble()
        {
            double _Result;
            string _TempStr = this.Text;
            if (_TempStr.Contains("u"))
            {
                _TempStr = _TempStr.Replace("u", EngineeringFormatInfo.Default.MicroSymbol);
            }

            if (EngineeringFormatInfo.Default.TryParse("s", _TempStr, CultureInfo.CurrentCulture, out _Result))
            {
                if (_Result > this._DoubleMax)
                {
                    this.DoubleValue = this._DoubleMax;

                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Max. Value : {0}", this._DoubleMax), this, 0, this.Height, 3000);
                }
                else if (_Result < this._DoubleMin)
                {
                    this.DoubleValue = this._DoubleMin;
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Min. Value : {0}", this._DoubleMin), this, 0, this.Height, 3000);
                }
                else
                {
                    this.DoubleValue = _Result;
                }
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else if (Double.TryParse(_TempStr, out _Result))
            {
                if (_Result > this._DoubleMax)
                {
                    this.DoubleValue = this._DoubleMax;

                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Max. Value : {0}", this._DoubleMax), this, 0, this.Height, 3000);
                }
                else if (_Result < this._DoubleMin)
                {
                    this.DoubleValue = this._DoubleMin;
                    ToolTip tipToolTip = new ToolTip();
                    tipToolTip.Show(string.Format("Min. Value : {0}", this._DoubleMin), this, 0, this.Height, 3000);
                }
                else
                {
                    this.DoubleValue = _Result;
                }
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
            else
            {
                this.DoubleValue = this._DoubleValue;

                ToolTip tipToolTip = new ToolTip();
                tipToolTip.Show("ex) 1u, 1.0, 1e3", this, 0, this.Height, 3000);
            }
        }

        #endregion
    }

    /// <summary>
    /// Time entry box without limits: input is parsed to seconds, snapped to UnitTime and shown in
    /// one of two styles.
    /// </summary>
    public class TimeTextBox : TextBox
    {
        public event EventHandler ValueChanged;

        /// <summary>
        /// Only Default and Simple are distinct; every other name is an alias of Default.
        /// </summary>
        public enum eTextType
        {
            Default = 0,
            Simple = 1,
            Time = Default,
            Normal = Default,
            FullText = Default,
            HourMinuteSec = Default,
            HHmmss = Default,
            Hour = Default,
            TotalSecond = Default,
            NoMinus = Default,
            Second = Default,
            Sec = Default,
            _3_Text = Default,
            _5_Text = Default,
        }
        
        private eTextType _TextType;
        private TimeSpan _Value = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Default step is 0.005 s, so snapping is on unless a caller sets UnitTime to 0 or less.
        /// </summary>
        private double _UnitTime = 0.005;

        /// <summary>
        /// Redraws through TimeToString for Default or TimeToStringIV for Simple, and raises no
        /// event.
        /// </summary>
        public TimeSpan Value
        {
            set
            {
                this._Value = value;
                switch (_TextType)
                { 
                    case eTextType.Default:
                        this.Text = CoTypeString.TimeToString(this._Value);
                        break;
                    case eTextType.Simple:

                        this.Text = CoTypeString.TimeToStringIV(this._Value);
                        break;                
                }
            }
            get
            {
                return this._Value;
            }
        }

        public double UnitTime
        {
            set
            {
                this._UnitTime = value;
            }

            get
            {
                return this._UnitTime;
            }
        }

        /// <summary>
        /// Reassigning Value redraws the stored time in the newly chosen style.
        /// </summary>
        public eTextType TextType
        {
            set
            {
                this._TextType = value;
                this.Value = this._Value;

            }
            get
            {
                return this._TextType;
            }
        }

        private void InitializeComponent()
        {
            this.Leave += new System.EventHandler(TimeTextBox_Leave);
            this.KeyDown += new KeyEventHandler(TimeTextBox_KeyDown);
        }
        public TimeTextBox()
        {
            InitializeComponent();

            // Runs the setter so the initial Text shows the zero time.
            this.Value = this._Value;
        }
        private void TimeTextBox_Leave(object sender, EventArgs e)
        {
            ConvertTo();
        }

        private void TimeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            ConvertTo();
        }

        /// <summary>
        /// Uses the same parse as MultiTextBox.ConvertToTime, but with no Max/Min clamp and no
        /// tooltip. The snapped time goes straight into _Value and Text.
        /// </summary>
        private void ConvertTo()
        {
            double _Result;
            string _TempStr = this.Text;
            if (_TempStr.Contains("u"))
            {
                _TempStr = _TempStr.Replace("u", EngineeringFormatInfo.Default.MicroSymbol);
            }

            if (!EngineeringFormatInfo.Default.TryParse("s", _TempStr, CultureInfo.CurrentCulture, out _Result))
            {
                _Result = CoTypeString.StringToTimeSpan(this.Text).TotalSeconds;

            }

            // Tag receives the time before snapping, so it can differ from Value. With the default
            // step, 0.0123 s leaves Tag at 0.0123 s while Value becomes 0.01 s.
            this.Tag = new TimeSpan((long)(_Result * 1e7));
            if (this._UnitTime > 0.0)
            {
                _Result = this._UnitTime >= _Result ? this._UnitTime : this._UnitTime * Math.Floor(_Result / this._UnitTime);
            }


            this._Value = new TimeSpan((long)(_Result * 1e7));
            // Writes Text directly rather than through Value, producing the same redraw the setter
            // would.
            switch (_TextType)
            { 
                case eTextType.Default:
                    this.Text = CoTypeString.TimeToString(this._Value);
                    break;
                case eTextType.Simple:
                    this.Text = CoTypeString.TimeToStringIV(this._Value);
                    break;
            }

            // Raised on every commit, even when the snapped value is unchanged.
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Lets code commit the current Text, including snapping and the ValueChanged event,
        /// without Enter or focus loss.
        /// </summary>
        public void UpdateData()
        {
            ConvertTo();
        }
    }
}
