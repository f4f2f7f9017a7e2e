/*
 * Shows a test report's fields in the form's controls, lets the user edit them, and writes the
 * edited values back into the same report. The constructor sets the language, builds unit labels,
 * stores the report and calls Read to fill the controls. View mode disables all three input areas
 * and hides the save button. On save, Save converts the capacity back to the report's unit and
 * assigns every field; the save click closes the form only after Save returns true. The checkbox
 * handlers hide the custom limit boxes when a default option is chosen and enable each efficiency
 * box only while its checkbox is ticked.
 */
using System;
using System.Windows.Forms;

namespace ScheduleEditor
{
    public partial class FormTestInfo : Form
    {
        /// <summary>
        /// Report shared by Read and Save: Read only takes values from it, and Save assigns the
        /// edited values back into it.
        /// </summary>
        LantaDor.Sequence.TestReport _TestReport;

        /// <summary>
        /// langidx picks the display language; viewmode true turns the form into a read-only viewer
        /// with a single close button.
        /// </summary>
        public FormTestInfo(LantaDor.Sequence.TestReport testinfo, int langidx, Boolean viewmode = false)
        {
            InitializeComponent();

            // The culture is set before any label below reads Properties.Resources, so those
            // strings come out in the chosen language.
            Properties.Resources.Culture = CommonLib.CoCulture.SetLanguage<FormTestInfo>(this, langidx);

            // Argument {1} is printed first, giving the resource text followed by the symbol for
            // "cm^2" in parentheses and a colon.
            lblActiveArea.Text = string.Format("{1}({0}) :", CommonLib.CoStringSymbol.GetSpecialSymbol("cm^2"),  ScheduleEditor.Properties.Resources.Active_Area);

            //#3.177 0:mAh , 1:C
            label_cellcapacity.Text = CommClass.seStatic.unitQ == 0 ? string.Format("{0}(mAh) :", ScheduleEditor.Properties.Resources.Cell_Capacity) : string.Format("{0}(C) :", ScheduleEditor.Properties.Resources.Cell_Capacity);

            // Builds the label that sits between the two standby boxes, reading as the "<="
            // symbol, the cell voltage text, then the "<=" symbol.
            lblStbyLimit.Text = string.Format("{0} {1} {2}", CommonLib.CoStringSymbol.GetSpecialSymbol("<="), ScheduleEditor.Properties.Resources.CellVolt, CommonLib.CoStringSymbol.GetSpecialSymbol("<="));

            // The report must be stored before Read runs, because Read takes every value from this
            // field.
            _TestReport = testinfo;
            Read();

            if(viewmode)
            {
                // Disabling the containers disables every control inside them, so no field can be
                // edited in view mode.
                this.panel1.Enabled = false;
                this.gbSafetyLimit.Enabled = false;
                this.gbStbyCond.Enabled = false;

                this.btn_save.Visible = false;

                // With save hidden, the cancel button is relabelled as a plain close.
                this.btn_cancel.Text = Properties.Resources.Close;
            }
        }

        /// <summary>
        /// Information 값을을 읽어서 Display함
        /// </summary>
        private void Read()
        {
            // The report stores capacity in one unit and the box shows it in the unit chosen by
            // unitQ: 0 multiplies by 1000 (2.5 becomes 2500 mAh), anything else multiplies by 3600
            // (2.5 becomes 9000 C).
            try
            {
                //#2.4.6_0046 CellCapacity조건 Tracking시스템 변경
                double cellCapacity = CommClass.seStatic.unitQ == 0 ? _TestReport.CellCapacity * 1000 : _TestReport.CellCapacity * 3600;

                text_Name.Text = _TestReport.Name;
                text_CellType.Text = _TestReport.CellType;
                text_Weight.Value = _TestReport.CellWeight;
                text_Crate.Text = _TestReport.CRate;
                text_CellCapacity.Value = cellCapacity;//#1.218 mAh ->Ah
                text_ElectroadArea.Value = _TestReport.ElectrodeArea;
                rich_Memo.Text = _TestReport.Memo;
                //안전조건
                text_skip.Text = _TestReport.SkipCount.ToString();

                //오류조건 사용자 입력 값
                text_MinCurrent.Value = _TestReport.CurrentMin;
                text_MinVoltage.Value = _TestReport.VoltageMin;
                text_MinTemp.Value = _TestReport.TempMin;
                text_MinAux.Value = _TestReport.AuxVMin;

                text_MaxCurrent.Value = _TestReport.CurrentMax;
                text_MaxVoltage.Value = _TestReport.VoltageMax;
                text_MaxTemp.Value = _TestReport.TempMax;
                text_MaxAux.Value = _TestReport.AuxVMax;

                //안전 조건 Enable
                chkCurrEnable.Checked = _TestReport.CurrEnable;
                chkVoltEnable.Checked = _TestReport.VoltEnable;
                chkTempEnable.Checked = _TestReport.TempEnable;
                chkAuxVEnable.Checked = _TestReport.AuxVEnable;

                //오류 조건 기본 Option에서 선택
                chkCurrChDef.Checked = _TestReport.CurrOption;
                chkVoltChDef.Checked = _TestReport.VoltOption;
                chkTempChDef.Checked = _TestReport.TempOption;
                chkAuxVChDef.Checked = _TestReport.AuxVOption;

                //Effieency Upper/Lower Limit
                chkEffiencyMax.Checked = _TestReport.EnEffiencyMax;
                dblTbEffMax.Value = _TestReport.EffiencyMax;
                // Set directly because assigning Checked raises CheckedChanged only when the value
                // changes; a report with the flag false leaves the box at whatever enabled state
                // the designer gave it.
                dblTbEffMax.Enabled = chkEffiencyMax.Checked;

                chkEffiencyMin.Checked = _TestReport.EnEffiencyMin;
                dblTbEffMin.Value = _TestReport.EffiencyMin;
                dblTbEffMin.Enabled = chkEffiencyMin.Checked;

                //Resting Voltage
                dblTbBoxStbyMinL.Value = _TestReport.StbyVMin;
                dblTbBoxStbyMaxL.Value = _TestReport.StbyVMax;
            }
            catch (Exception ex)
            {
                // Any exception stops filling at the failing line; controls set before it keep
                // their new values, and the rest keep designer defaults.
                MessageBox.Show("Scheduleeditor_TestInfo.cs_Read()_" + ex.ToString(), CommClass.seStatic.msgBoxCaption);
            }
        }

        /// <summary>
        /// Schedule 구분 Information File을 Save한다.
        /// </summary>
        private bool Save()
        {
            // Reverses Read's conversion: with unitQ 0 the box value is divided by 1000 (2500
            // gives 2.5), otherwise by 3600 (9000 gives 2.5).
            try
            {
                //#2.4.6_0046 CellCapacity조건 Tracking시스템 변경
                double cellCapacity = CommClass.seStatic.unitQ == 0 ? text_CellCapacity.Value / 1000 : text_CellCapacity.Value / 3600;
                // int.Parse throws on an empty or non-numeric skip count; because this runs before
                // any assignment, a bad count leaves the report untouched.
                int skipCount = int.Parse(text_skip.Text);

                _TestReport.Name = text_Name.Text;
                _TestReport.CellType = text_CellType.Text;
                _TestReport.CellWeight = text_Weight.Value;
                _TestReport.CRate = text_Crate.Text;
                _TestReport.CellCapacity = cellCapacity;//#1.218 Ah -> mAh
                _TestReport.ElectrodeArea = text_ElectroadArea.Value;
                _TestReport.Memo = rich_Memo.Text;

                //안전조건
                _TestReport.SkipCount = skipCount;

                //오류조건 사용자 입력 값
                _TestReport.CurrentMin = text_MinCurrent.Value;
                _TestReport.VoltageMin = text_MinVoltage.Value;
                _TestReport.TempMin = text_MinTemp.Value;
                _TestReport.AuxVMin = text_MinAux.Value;

                _TestReport.CurrentMax = text_MaxCurrent.Value;
                _TestReport.VoltageMax = text_MaxVoltage.Value;
                _TestReport.TempMax = text_MaxTemp.Value;
                _TestReport.AuxVMax = text_MaxAux.Value;

                //안전조건 Enable
                _TestReport.CurrEnable = chkCurrEnable.Checked;
                _TestReport.VoltEnable = chkVoltEnable.Checked;
                _TestReport.TempEnable = chkTempEnable.Checked;
                _TestReport.AuxVEnable = chkAuxVEnable.Checked;

                //오류 조건 기본 Option에서 선택
                _TestReport.CurrOption = chkCurrChDef.Checked;
                _TestReport.VoltOption = chkVoltChDef.Checked;
                _TestReport.TempOption = chkTempChDef.Checked;
                _TestReport.AuxVOption = chkAuxVChDef.Checked;

                //Effieency Upper/Lower Limit
                _TestReport.EnEffiencyMax = chkEffiencyMax.Checked;
                _TestReport.EffiencyMax = dblTbEffMax.Value;

                _TestReport.EnEffiencyMin = chkEffiencyMin.Checked;
                _TestReport.EffiencyMin = dblTbEffMin.Value;

                //Resting Voltage
                _TestReport.StbyVMin = dblTbBoxStbyMinL.Value;
                _TestReport.StbyVMax = dblTbBoxStbyMaxL.Value;
            }
            catch (Exception ex)
            {
                // A failure after the parse can leave the report partly updated, since fields are
                // assigned one by one.
                MessageBox.Show("Scheduleeditor_TestInfo.cs_Save()_" + ex.ToString(), CommClass.seStatic.msgBoxCaption);
                return false;
            }
            return true;
        }

        #region Button Click Event
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Close is only reached when Save returned true.
            if (!Save())
                return;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Option에서 Current 선택시 UI 설정
        /// </summary>
        private void chkCurrChDef_CheckedChanged(object sender, EventArgs e)
        {
            // Hidden boxes still hold values, and Save still copies them into the report whether
            // or not the default option is checked.
            this.text_MinCurrent.Visible = !chkCurrChDef.Checked;
            this.text_MaxCurrent.Visible = !chkCurrChDef.Checked;
        }

        /// <summary>
        /// Option에서 Voltage 선택시 UI 설정
        /// </summary>
        private void chkVoltChDef_CheckedChanged(object sender, EventArgs e)
        {
            this.text_MinVoltage.Visible = !chkVoltChDef.Checked;
            this.text_MaxVoltage.Visible = !chkVoltChDef.Checked;
        }

        /// <summary>
        /// Option에서 Temperature 선택시 UI 설정
        /// </summary>
        private void chkTempChDef_CheckedChanged(object sender, EventArgs e)
        {
            this.text_MinTemp.Visible = !chkTempChDef.Checked;
            this.text_MaxTemp.Visible = !chkTempChDef.Checked;
        }

        /// <summary>
        /// Option에서 AuxVolatage 선택시 UI 설정
        /// </summary>
        private void chkAuxVChDef_CheckedChanged(object sender, EventArgs e)
        {
            this.text_MinAux.Visible = !chkAuxVChDef.Checked;
            this.text_MaxAux.Visible = !chkAuxVChDef.Checked;
        }

        /// <summary>
        /// Effiency Upper Limit Check시
        /// </summary>
        private void chkEffiencyMax_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the enabled state that Read sets, so the maximum efficiency box is editable
            // only while its checkbox is ticked.
            this.dblTbEffMax.Enabled =  chkEffiencyMax.Checked;
        }

        /// <summary>
        /// Effiency Lower Limit Check시
        /// </summary>
        private void chkEffiencyMin_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the minimum efficiency box and its checkbox.
            this.dblTbEffMin.Enabled = chkEffiencyMin.Checked;
        }
    }
}
