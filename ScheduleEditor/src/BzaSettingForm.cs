/*
 * On construction, copies the CBzaSet fields into the dialog's controls, clamped to each control's
 * limits. The values are copied back only when OK is clicked.
 */
using System;
using System.Windows.Forms;
using LantaDor.Sequence.Schedule;

namespace ScheduleEditor
{
    /// <summary>
    /// Modal dialog that edits the impedance (BZA) settings of a step. OK writes the values back
    /// into the given CBzaSet; Cancel leaves it as it was.
    /// </summary>
    public partial class BzaSettingForm : Form
    {
        private CBzaSet _BzaSet;

        public BzaSettingForm(CBzaSet bzaSet)
        {
            InitializeComponent();
            _BzaSet = bzaSet;

            // Out-of-range values are clamped, because setting NumericUpDown.Value out of range
            // throws. For example, InitFreq 0 shows as 0.001 and a SkipCycle of 20000 as 10000.
            nudInitFreq.Value = ToDecimal(nudInitFreq, bzaSet.InitFreq);
            nudFinalFreq.Value = ToDecimal(nudFinalFreq, bzaSet.FinalFreq);
            nudDensity.Value = ToDecimal(nudDensity, bzaSet.Density);
            nudIteration.Value = ToDecimal(nudIteration, bzaSet.Iteration);
            nudIRangeIdx.Value = ToDecimal(nudIRangeIdx, bzaSet.IRangeIdx);
            nudIRangeValue.Value = ToDecimal(nudIRangeValue, bzaSet.IRangeValue);
            nudMaxInitDelay.Value = ToDecimal(nudMaxInitDelay, bzaSet.MaxInitDelay);
            nudSkipCycle.Value = ToDecimal(nudSkipCycle, bzaSet.SkipCycle);
            chkAutoGen.Checked = bzaSet.AutoGen;
            tbDataFileName.Text = bzaSet.DataFileName;
        }

        private static decimal ToDecimal(NumericUpDown nud, double value)
        {
            // The cast to decimal throws OverflowException for NaN, infinity, or magnitudes beyond
            // decimal's range.
            return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)value));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _BzaSet.InitFreq = (double)nudInitFreq.Value;
            _BzaSet.FinalFreq = (double)nudFinalFreq.Value;
            // The int casts truncate, but these controls have zero decimal places, so their values
            // are already whole.
            _BzaSet.Density = (int)nudDensity.Value;
            _BzaSet.Iteration = (int)nudIteration.Value;
            _BzaSet.IRangeIdx = (int)nudIRangeIdx.Value;
            _BzaSet.IRangeValue = (double)nudIRangeValue.Value;
            _BzaSet.MaxInitDelay = (double)nudMaxInitDelay.Value;
            _BzaSet.SkipCycle = (int)nudSkipCycle.Value;
            _BzaSet.AutoGen = chkAutoGen.Checked;
            _BzaSet.DataFileName = tbDataFileName.Text;
            // Setting DialogResult makes ShowDialog return OK. Cancel returns Cancel through the
            // button's own DialogResult and leaves _BzaSet untouched.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
