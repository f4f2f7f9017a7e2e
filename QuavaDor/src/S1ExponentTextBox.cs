/*
 * A WinForms user control that wraps one TextBox for entering a double in plain or engineering
 * notation. Text is committed when the box loses focus, when Return is pressed, or when UpdateData
 * is called. CommitText parses the text, clamps it to Minimum/Maximum, rewrites it in a standard
 * format and raises ValueChanged. The inner TextBox's Tag keeps the last accepted text, so input
 * that cannot be parsed is reverted to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System.Globalization;
using NationalInstruments;

namespace QuavaDor
{
    public class S1ExponentTextBox : UserControl
    {
        private double _Value;
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        /// <summary>
        /// The setter neither clamps to Minimum/Maximum nor raises ValueChanged; only CommitText
        /// does both.
        /// </summary>
        public double Value
        {
            get    { return _Value;}
            set
            {
                _Value = value;
                this.textBox1.Text = CommonLib.CoTypeString.DoubleToString(value);
                // Tag holds the last accepted text that CommitText restores after a failed parse.
                this.textBox1.Tag = this.textBox1.Text;
            }
        }
        public HorizontalAlignment TextAlign
        {
            get { return this.textBox1.TextAlign; }
            set { this.textBox1.TextAlign = value; }
        }
        public S1ExponentTextBox()
        {
            InitializeComponent();
            // Both bounds start infinite, so nothing is clamped until a caller sets them.
            Maximum = double.PositiveInfinity;
            Minimum = double.NegativeInfinity;
            // Pushes the default 0 through the setter, so the box and Tag start with formatted
            // text instead of being empty.
            Value = _Value;
        }

        public event EventHandler ValueChanged = null;
        private void textBox1_Leave(object sender, EventArgs e)
        {
            CommitText();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CommitText();
            }
        }
        public void UpdateData()
        {
            CommitText();
        }

        private void CommitText()
        {
            double value;
            string str2ex = this.textBox1.Text;
            // Replaces a typed "u" with the library's micro symbol so the engineering parser reads
            // input such as "1u".
            if (str2ex.Contains("u"))
                str2ex = str2ex.Replace("u", EngineeringFormatInfo.Default.MicroSymbol);
            // The engineering parser is tried first with the current culture; double.TryParse is
            // the fallback for forms like "1e3".
            if (EngineeringFormatInfo.Default.TryParse("s", str2ex, CultureInfo.CurrentCulture, out value)
                || double.TryParse(str2ex, out value))
            {
                // An out-of-range value is replaced by the bound, and a tooltip shows that bound
                // for 3000 ms.
                if (value > Maximum)
                {
                    this.textBox1.Text = CommonLib.CoTypeString.DoubleToString(Maximum);
                    this.textBox1.Tag = CommonLib.CoTypeString.DoubleToString(Maximum);
                    _Value = Maximum;
                    ToolTip tp = new ToolTip();
                    tp.Show(String.Format("Max. Value : {0}", Maximum), this.textBox1, 0, textBox1.Height, 3000);
                }
                else if (value < Minimum)
                {
                    this.textBox1.Text = CommonLib.CoTypeString.DoubleToString(Minimum);
                    this.textBox1.Tag = CommonLib.CoTypeString.DoubleToString(Minimum);
                    _Value = Minimum;
                    ToolTip tp = new ToolTip();
                    tp.Show(String.Format("Min. Value : {0}", Minimum), this.textBox1, 0, textBox1.Height, 3000);
                }
                else
                {
                    this.textBox1.Text = CommonLib.CoTypeString.DoubleToString(value);
                    this.textBox1.Tag = CommonLib.CoTypeString.DoubleToString(value);
                    _Value = value;
                }
                // Raised after every successful parse, including clamped or unchanged values.
                if (ValueChanged != null)
                    this.ValueChanged(this, new EventArgs());
            }
            else
            {
                // On a failed parse, _Value stays unchanged and no event is raised.
                this.textBox1.Text = this.textBox1.Tag as string;
                ToolTip tp = new ToolTip();
                tp.Show("ex) 1u, 1.0, 1e3", this.textBox1, 0, this.textBox1.Height, 3000);
            }
        }

        #region Component Designer generated code

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 22);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // S1ExponentTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "S1ExponentTextBox";
            this.Size = new System.Drawing.Size(80, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox textBox1;
    }
}
