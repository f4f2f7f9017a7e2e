/*
 * Edits a CC/CV battery schedule made of header settings (first step, half cycle, capacity,
 * weight, rest) and a list of cycles, each a BatCycle with discharging, charging and sampling
 * settings. Grid c1FlexGridCycList keeps one cycle per row in Row.UserData, with row 0 as the
 * header; each per-cycle edit handler takes the selected row, writes into that row's BatCycle,
 * redraws the row with RefreshRow and calls Changed(). Selecting a row runs UpdateCycle, which
 * pushes the cycle back into the controls. The checkboxes and combo boxes write to the model only
 * from Click and SelectionChangeCommitted, which those programmatic assignments do not raise;
 * their CheckedChanged and SelectedIndexChanged handlers only set enabled states and unit labels.
 * UpdateControl moves header values and the grid's cycle order between the controls and
 * _TechData/_TestReport in either direction, and SaveSchedule calls it before writing everything
 * to a SeqDataSet file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonLib;
using ScheduleEditor.CommClass;
using AlbelioData;
using LantaDor.Sequence.Technique.BAT;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;

namespace ScheduleEditor.TechForm.Energy
{
    public partial class FormCCCVTest : FormScheduleBase
    {
        /// <summary>
        /// Cycle captured by the Copy button. It holds the selected row's own object, so later
        /// edits to that row before Paste are also seen here. It stays null until Copy is first
        /// used.
        /// </summary>
        BatCycle _CopyCycle;

        /// <summary>
        /// Text of tbRepetition at the moment it gained focus, restored by the Leave and Enter-key
        /// handlers when the new entry is rejected.
        /// </summary>
        string _TextBoxBackup = string.Empty;


        /// <summary>
        /// Constructor for a new schedule. It creates a fresh TestReport and TechCCCV and
        /// initializes both through seCommon, so the form starts with default data rather than
        /// loaded data.
        /// </summary>
        public FormCCCVTest(int langidx, RangeItemSet rngitemset, bool canapply) :
            base(langidx, rngitemset)
        {
            InitializeComponent();

            //ScheduleBase 공통영역
            _Caption = "CC/CV";
            _SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".lit";
            _SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);

            _SeqType = LantaDor.Sequence.eSeqType.CCCV;
            _TestReport = new LantaDor.Sequence.TestReport();
            _TechData = new LantaDor.Sequence.Technique.BAT.TechCCCV();
            seCommon.InitTestReport(_TestReport);
            seCommon.InitTechCCCV((LantaDor.Sequence.Technique.BAT.TechCCCV)_TechData);
            // The folder is the schedule folder plus the extension without its dot, so
            // ".lit".Remove(0, 1) gives "lit" and the search runs in "{schFolder}\lit" for an
            // unused file name with extension ".lit".
            FileName = CoFile.GetAvailableFileName(string.Format("{0}\\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);//새 파일

            // Runs after all caption, extension and data fields are set, because SetChildLanguage
            // and the dialogs rely on them.
            SetLanguage(langidx, canapply);
        }


        /// <summary>
        /// Constructor for an existing schedule. The sequence data, file name, channel and
        /// modify/view flags go to the base class, so no TestReport or TechCCCV is created here.
        /// </summary>
        public FormCCCVTest(string filename, LantaDor.Sequence.Schedule.SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1) :
            base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            InitializeComponent();

            //ScheduleBase 공통영역
            _Caption = "CC/CV";
            _SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".lit";
            _SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);

            _SeqType = LantaDor.Sequence.eSeqType.CCCV;

            SetLanguage(langidx, canapply);
        }


        #region Override Function

        //override
        public override void SetChildLanguage(bool applyvisible)
        {
            // Text is saved before the localized resources are applied and restored afterwards, so
            // the caption the form already carries is kept.
            string text = Text;
            CoCulture.SetLanguage<FormCCCVTest>(this, _LanguageIndex);
            Text = text;
            gbApplyChannel.Visible = applyvisible;
        }


        /// <summary>
        /// Sets UnitTime to 0 on all eight time boxes. This overrides the 0.005 that the designer
        /// gives tbSampTimeValue, tbChgRestTime and tbDischgRestTime.
        /// </summary>
        void InitTimeText()
        {
            tbRestTime.UnitTime = 0;
            tbDischgLimitTime.UnitTime = 0;
            tbDischgRestTime.UnitTime = 0;
            tbChgLimitTime.UnitTime = 0;
            tbChgRestTime.UnitTime = 0;
            tbSampTimeValue.UnitTime = 0;
            tbSampDvDtValue2.UnitTime = 0;
            tbSampDiDtValue2.UnitTime = 0;
        }


        //override
        protected override void SetModifyMode()
        {
            // Modify mode keeps values editable but blocks anything that changes the structure:
            // loading, saving as, first step, rest enables and adding, deleting, copying or
            // pasting cycles.
            btnLoad.Enabled = false;
            btnSaveAs.Enabled = false;
            cbFirstStep.Enabled = false;
            chkRestEnable.Enabled = false;
            btnAppend.Enabled = false;
            btnDelete.Enabled = false;
            btnCopy.Enabled = false;
            btnPaste.Enabled = false;
            chkDischgRestEnable.Enabled = false;
            chkChgRestEnable.Enabled = false;
        }


        //override
        protected override void SetViewMode()
        {
            // View mode disables saving, the channel group, all header inputs, the cycle buttons
            // and the whole gbCycInfor group, so nothing can be edited.
            btnLoad.Enabled = false;
            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;

            gbApplyChannel.Enabled = false;
            cbFirstStep.Enabled = false;
            tbCapacity.Enabled = false;
            tbWeight.Enabled = false;

            chkRestEnable.Enabled = false;
            tbRestTime.Enabled = false;

            btnAppend.Enabled = false;
            btnDelete.Enabled = false;
            btnCopy.Enabled = false;
            btnPaste.Enabled = false;
            gbCycInfor.Enabled = false;
        }





        //override
        protected override void InitControl()
        {
            // The order of items added below matters. Handlers cast SelectedIndex straight to
            // eFirstStep, eChargeType and eLimitType, so each item's position must equal its enum
            // value.
            InitTimeText();

            this.cbFirstStep.Items.Add(Properties.Resources.Charging);
            this.cbFirstStep.Items.Add(Properties.Resources.Discharging);

            // Column 0 of ChargeTypeString is the text shown in the combo box. Column 1 is the
            // unit label read in the SelectedIndexChanged handlers.
            for (int i = 0; i < seCommon.ChargeTypeString.GetLength(0); i++)
                this.cbDischg.Items.Add(seCommon.ChargeTypeString[i, 0]);

            for (int i = 0; i < seCommon.ChargeTypeString.GetLength(0); i++)
                this.cbChg.Items.Add(seCommon.ChargeTypeString[i, 0]);

            for (int i = 0; i < seCommon.LimitTypeString.Length; i++)
                this.cbDischgLimitType.Items.Add(seCommon.LimitTypeString[i]);
            for (int i = 0; i < seCommon.LimitTypeString.Length; i++)
                this.cbChgLimitType.Items.Add(seCommon.LimitTypeString[i]);
        }


        //override
        protected override void UpdateControl(bool update = true)
        {
            // With update true, values flow from the controls into _TechData and _TestReport. With
            // update false, they flow the other way, and the cycle list follows the same
            // direction.
            LantaDor.Sequence.Technique.BAT.TechCCCV techCC = (LantaDor.Sequence.Technique.BAT.TechCCCV)_TechData;
            if (update)
            {
                techCC.FirstStep = (LantaDor.Sequence.Technique.BAT.TechCCCV.eFirstStep)(byte)cbFirstStep.SelectedIndex;
                techCC.HalfCycle = chkHalfCycle.Checked;
                // The box shows capacity at 1000 times the stored value. For example, 2500 typed
                // in the box is stored as 2.5, and 2.5 loaded back is shown as 2500.
                _TestReport.CellCapacity = tbCapacity.Value / 1000;
                _TestReport.CellWeight = tbWeight.Value;
                techCC.RestEnable = chkRestEnable.Checked;
                techCC.RestTime = tbRestTime.Value;
            }
            else
            {
                cbFirstStep.SelectedIndex = (int)techCC.FirstStep;
                chkHalfCycle.Checked = techCC.HalfCycle;
                tbCapacity.Value = _TestReport.CellCapacity * 1000;
                tbWeight.Value = _TestReport.CellWeight;
                chkRestEnable.Checked = techCC.RestEnable;
                tbRestTime.Value = techCC.RestTime;
            }
            // Grid and cycle list are synchronized last, in the same direction as the header
            // values above.
            UpdateCycleList(techCC.CycleList, update);
        }


        #endregion


        /// <summary>
        /// With update true, the list is rebuilt from grid rows 1 to Count-1 in display order, so
        /// reordering or deleting rows changes the saved order. With update false, the grid is
        /// rebuilt from the list.
        /// </summary>
        void UpdateCycleList(List<LantaDor.Sequence.Technique.BAT.BatCycle> batcycle, bool update = true)
        {
            if (update)
            {
                // The list ends up holding the rows' own BatCycle objects taken from UserData, so
                // later edits to a row change the list entry as well.
                batcycle.Clear();
                for (int r = 1; r < c1FlexGridCycList.Rows.Count; r++)
                {
                    LantaDor.Sequence.Technique.BAT.BatCycle cycle = (LantaDor.Sequence.Technique.BAT.BatCycle)c1FlexGridCycList.Rows[r].UserData;
                    batcycle.Add(cycle);
                }
            }
            else
            {
                DeleteAllCycle();

                // BeginUpdate and EndUpdate suspend repainting while rows are removed and added
                // one at a time.
                c1FlexGridCycList.BeginUpdate();

                DeleteAllCycle();

                for (int i = 0; i < batcycle.Count; i++)
                {
                    AddCycle(batcycle[i]);
                }
                // When at least one cycle exists, row 1 is selected; this raises SelChange, which
                // loads the first cycle into the edit controls.
                if (c1FlexGridCycList.Rows.Count > 1)
                    c1FlexGridCycList.Row = 1;

                c1FlexGridCycList.EndUpdate();
            }
        }


        #region EventFunction

        private void btnAppend_Click(object sender, EventArgs e)
        {
            // AddCycle leaves the header selected. Selecting the returned index afterwards raises
            // SelChange, which loads the new default BatCycle into the controls.
            c1FlexGridCycList.Row = AddCycle(new BatCycle());
            Changed();
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so nothing is removed when only it is selected. The IDs in
            // column 0 are not renumbered here; they are rewritten at the next AddCycle.
            if (c1FlexGridCycList.Row > 0)
            {
                c1FlexGridCycList.Rows.Remove(c1FlexGridCycList.Row);
                Changed();
            }
        }

        
        /// <summary>
        /// Loads the newly selected row's cycle into the controls. The header row and rows without
        /// a BatCycle in UserData are skipped.
        /// </summary>
        private void c1FlexGridCycList_SelChange(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                if (r.UserData != null && r.UserData is BatCycle)
                {
                    BatCycle cycle = (BatCycle)r.UserData;
                    UpdateCycle(cycle);
                }
            }
        }
        #endregion






        #region Private Function
        /// <summary>
        /// Adds a grid row for the cycle, fills its cells and renumbers all IDs, then returns the
        /// new row's index for the caller to select.
        /// </summary>
        int AddCycle(BatCycle cycle)
        {
            Row r = c1FlexGridCycList.Rows.Add();
            // Moving the selection to header row 0 makes SelChange's Row > 0 check skip loading
            // while the new row's UserData is still empty.
            c1FlexGridCycList.Row = 0;
            r.UserData = cycle;
            RefreshRow(r);
            ReorderCycleId();
            return r.Index;
        }


        /// <summary>
        /// Writes a four-digit sequence number into column 0 of every data row. For example, row 3
        /// becomes "0003". Row 0, the header, is left untouched.
        /// </summary>
        void ReorderCycleId()
        {
            if (c1FlexGridCycList.Rows.Count > 1)
            {
                for (int i = 1; i < c1FlexGridCycList.Rows.Count; i++)
                    c1FlexGridCycList.Rows[i][0] = string.Format("{0:0000}", i);
            }
        }


        /// <summary>
        /// Column 1 shows the discharging step's ToString, column 2 the charging step's and column
        /// 3 the repetition count. Every edit handler calls this so the row matches its BatCycle.
        /// </summary>
        void RefreshRow(Row row)
        {
            BatCycle cycle = (BatCycle)row.UserData;

            row[1] = cycle.DisCharging.ToString();
            row[2] = cycle.Charging.ToString();
            row[3] = cycle.CycCnt;
        }


        /// <summary>
        /// Copies every field of the cycle into the controls and then sets each dependent control's
        /// Enabled state from its checkbox. CheckedChanged fires only when a value actually
        /// changes, so the explicit assignments at the end keep Enabled correct even when a flag
        /// equals the previous row's.
        /// </summary>
        void UpdateCycle(BatCycle cycle)
        {
            tbRepetition.Text = cycle.CycCnt.ToString();
            // The charge type is shown by selecting its text from column 0 of ChargeTypeString.
            // The combo box holds the same strings in the same order, so the match is exact.
            this.cbDischg.SelectedItem = seCommon.ChargeTypeString[(int)cycle.DisCharging.ChargeType, 0];
            tbDischgValue.Value = cycle.DisCharging.Value;
            chkDischgLimitTimeEnable.Checked = cycle.DisCharging.LimitTimeEnable;
            tbDischgLimitTime.Value = cycle.DisCharging.LimitTime;
            chkDischgMinV.Checked = cycle.DisCharging.LimitVoltEnable;
            tbDischgLimitVolt.Value = cycle.DisCharging.LimitVolt;
            chkDischgRestEnable.Checked = cycle.DisCharging.RestEnable;
            tbDischgRestTime.Value = cycle.DisCharging.RestTime;
            chkDischgCap.Checked = cycle.DisCharging.LimitCapEnable;
            tbDischgCap.Value = cycle.DisCharging.LimitCap;
            cbDischgLimitType.SelectedIndex = (int)cycle.DisCharging.LimitType;
            // One box serves two fields: LimitI when the discharge limit type is I, and LimitC
            // otherwise.
            tbDischgLimitI.Value = cycle.DisCharging.LimitType == eLimitType.I ? cycle.DisCharging.LimitI : cycle.DisCharging.LimitC;
            chkDchgCutoffV.Checked = cycle.DisCharging.CutoffVEnable;
            tbDchgCutoffV.Value = cycle.DisCharging.CutoffV;

            
            this.cbChg.SelectedItem = seCommon.ChargeTypeString[(int)cycle.Charging.ChargeType, 0];
            tbChgValue.Value = cycle.Charging.Value;
            chkChgLimitTimeEnable.Checked = cycle.Charging.LimitTimeEnable;
            tbChgLimitTime.Value = cycle.Charging.LimitTime;
            chkChgMaxV.Checked = cycle.Charging.LimitVoltEnable;
            tbChgLimitVolt.Value = cycle.Charging.LimitVolt;
            this.cbChgLimitType.SelectedIndex = (int)cycle.Charging.LimitType;
            tbChgLimitI.Value = cycle.Charging.LimitType == eLimitType.I ? cycle.Charging.LimitMinusdV : cycle.Charging.LimitC;
            chkChgRestEnable.Checked = cycle.Charging.RestEnable;
            tbChgRestTime.Value = cycle.Charging.RestTime;
            chkChgCap.Checked = cycle.Charging.LimitCapEnable;
            tbChgCap.Value = cycle.Charging.LimitCap;
            chkChgCutoffV.Checked = cycle.Charging.CutoffVEnable;
            tbChgCutoffV.Value = cycle.Charging.CutoffV;
            // Max-voltage and cutoff-voltage are kept exclusive in the UI. The line above may
            // re-check CutoffV from the model, so this check applies again after it. Only the
            // checkbox changes here, not the cycle's CutoffVEnable.
            if (chkChgMaxV.Checked)
                chkChgCutoffV.Checked = false;

            
            chkSampTimeEnable.Checked = cycle.SampCond.TimeEnable;
            tbSampTimeValue.Value = cycle.SampCond.Time;
            chkSampDvDtEnable.Checked = cycle.SampCond.DvDtEnable;
            tbSampDvDtValue1.Value = cycle.SampCond.DvDtValue;
            tbSampDvDtValue2.Value = cycle.SampCond.DvDtTime;
            chkSampDiDtEnable.Checked = cycle.SampCond.DiDtEnable;
            tbSampDiDtValue1.Value = cycle.SampCond.DiDtValue;
            tbSampDiDtValue2.Value = cycle.SampCond.DiDtTime;

            // The discharge min-voltage check enables four controls together: the limit voltage,
            // the limit label, the shared limit value box and the limit type combo.
            tbDischgLimitVolt.Enabled = chkDischgMinV.Checked;
            lblDischgLimitI.Enabled = chkDischgMinV.Checked;
            tbDischgLimitI.Enabled = chkDischgMinV.Checked;
            cbDischgLimitType.Enabled = chkDischgMinV.Checked;

            tbChgLimitVolt.Enabled = chkChgMaxV.Checked;
            lblChgLimitI.Enabled = chkChgMaxV.Checked;
            tbChgLimitI.Enabled = chkChgMaxV.Checked;
            cbChgLimitType.Enabled = chkChgMaxV.Checked;

            tbDischgCap.Enabled = chkDischgCap.Checked;
            tbDischgRestTime.Enabled = chkDischgRestEnable.Checked;

            tbChgCap.Enabled = chkChgCap.Checked;
            tbChgRestTime.Enabled = chkChgRestEnable.Checked;

            tbChgCutoffV.Enabled = chkChgCutoffV.Checked;
            tbDchgCutoffV.Enabled = chkDchgCutoffV.Checked;

            tbSampTimeValue.Enabled = chkSampTimeEnable.Checked;
            tbSampDvDtValue1.Enabled = chkSampDvDtEnable.Checked;
            tbSampDvDtValue2.Enabled = chkSampDvDtEnable.Checked;
            
            tbSampDiDtValue1.Enabled = chkSampDiDtEnable.Checked;
            tbSampDiDtValue2.Enabled = chkSampDiDtEnable.Checked;
        }


        /// <summary>
        /// Records the current text when a box gains focus so that an invalid entry can be undone.
        /// The cast means it must be attached only to TextBox controls.
        /// </summary>
        void TextBox_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            _TextBoxBackup = tb.Text;
        }

        #endregion





        #region 조건설정 항목 Data_Changed

        /// <summary>
        /// The rest time box is editable only while rest is enabled. The value itself is written to
        /// _TechData by UpdateControl, not here.
        /// </summary>
        private void chkRestEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbRestTime.Enabled = chkRestEnable.Checked;
        }






        #region 2nd GroupBox 방전

        #region 방전 Head

        /// <summary>
        /// Shows the unit from column 1 of ChargeTypeString for the selected charge type. It also
        /// runs when UpdateCycle sets SelectedItem from code.
        /// </summary>
        private void cbDischg_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblDischgUnit.Text = seCommon.ChargeTypeString[cbDischg.SelectedIndex, 1];
        }
        /// <summary>
        /// Runs only on a user choice. It stores the new charge type and resets the limit type to
        /// match.
        /// </summary>
        private void cbDischg_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.ChargeType = (eChargeType)(byte)this.cbDischg.SelectedIndex;
                if (cycle.DisCharging.ChargeType == eChargeType.CP)
                {
                    cycle.DisCharging.LimitType = eLimitType.C;
                    this.cbDischgLimitType.SelectedIndex = (int)cycle.DisCharging.LimitType;
                    tbDischgLimitI.Value = cycle.DisCharging.LimitC;
                }
                else
                {
                    cycle.DisCharging.LimitType = eLimitType.I;
                    this.cbDischgLimitType.SelectedIndex = (int)cycle.DisCharging.LimitType;
                    tbDischgLimitI.Value = cycle.DisCharging.LimitI;
                }
                // The row text is refreshed because column 1 shows the discharging step, which now
                // has a different type.
                RefreshRow(r);
                Changed();
            }
        }

        #endregion

        
        #region RestTime
        private void chkDischgRestEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbDischgRestTime.Enabled = chkDischgRestEnable.Checked;
        }

        /// <summary>
        /// By the time Click runs, the checkbox has already toggled, so Checked holds the user's
        /// new choice. The same holds in every Click handler below.
        /// </summary>
        private void chkDischgRestEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.RestEnable = chkDischgRestEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }
        #endregion
        #endregion

        #region 3rd GroupBox 충전

        #region 충전 Head

        /// <summary>
        /// Same unit lookup as for discharging, applied to the charging combo box.
        /// </summary>
        private void cbChg_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblChgUnit.Text = seCommon.ChargeTypeString[cbChg.SelectedIndex, 1];
        }
        /// <summary>
        /// Mirrors the discharge version, except that for types other than CP the shared limit box
        /// shows LimitMinusdV instead of a LimitI field.
        /// </summary>
        private void cbChg_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.ChargeType = (eChargeType)(byte)this.cbChg.SelectedIndex;
                // Choosing CP for charging forces limit type C. Any other charge type forces limit
                // type I.
                if (cycle.Charging.ChargeType == eChargeType.CP)
                {
                    cycle.Charging.LimitType = eLimitType.C;
                    this.cbChgLimitType.SelectedIndex = (int)cycle.Charging.LimitType;
                    tbChgLimitI.Value = cycle.Charging.LimitC;
                }
                else
                {
                    cycle.Charging.LimitType = eLimitType.I;
                    this.cbChgLimitType.SelectedIndex = (int)cycle.Charging.LimitType;
                    tbChgLimitI.Value = cycle.Charging.LimitMinusdV;
                }
                RefreshRow(r);
                Changed();
            }
        }
        #endregion

        #region RestTime
        private void chkChgRestEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbChgRestTime.Enabled = chkChgRestEnable.Checked;
        }

        private void chkChgRestEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.RestEnable = chkChgRestEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }
        #endregion

        #endregion

        #region 1st GroupBox CC-CV

        private void chkChgLimitCapEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbChgCap.Enabled = chkChgCap.Checked;
        }

        private void chkChgLimitTimeEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbChgLimitTime.Enabled = chkChgLimitTimeEnable.Checked;
        }

        /// <summary>
        /// Writes the charge time-limit flag into the selected cycle. The enabled state of the time
        /// box is handled separately by CheckedChanged.
        /// </summary>
        private void chkChgLimitTimeEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitTimeEnable = chkChgLimitTimeEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkSampTimeEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbSampTimeValue.Enabled = chkSampTimeEnable.Checked;
        }

        private void chkSampTimeEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.TimeEnable = chkSampTimeEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkSampDvDtEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbSampDvDtValue1.Enabled = chkSampDvDtEnable.Checked;
            tbSampDvDtValue2.Enabled = chkSampDvDtEnable.Checked;
        }

        private void chkSampDvDtEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.DvDtEnable = chkSampDvDtEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkSampDiDtEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbSampDiDtValue1.Enabled = chkSampDiDtEnable.Checked;
            tbSampDiDtValue2.Enabled = chkSampDiDtEnable.Checked;
        }

        private void chkSampDiDtEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.DiDtEnable = chkSampDiDtEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        /// <summary>
        /// Commits the repetition count when focus leaves the box. Only whole numbers above zero
        /// are accepted. For example, " 12" parses to 12 and is shown back as "12", while "0", "-3"
        /// or "abc" restore the text saved on Enter.
        /// </summary>
        private void tbRepetition_Leave(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                int cycCnt;
                // int.TryParse also rejects values outside the int range, so an overflowing entry
                // is restored like any other invalid text.
                if (int.TryParse(tbRepetition.Text, out cycCnt))
                {
                    if (cycCnt > 0)
                    {
                        cycle.CycCnt = cycCnt;
                        tbRepetition.Text = cycCnt.ToString();
                        RefreshRow(r);
                        Changed();
                    }
                    else
                    {
                        tbRepetition.Text = _TextBoxBackup;
                    }
                }
                else
                {
                    tbRepetition.Text = _TextBoxBackup;
                }
            }
        }


        /// <summary>
        /// Applies the same validation as tbRepetition_Leave when Enter is released, so the count
        /// can be committed without leaving the box.
        /// </summary>
        private void tbRepetition_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (c1FlexGridCycList.Row > 0)
                {
                    Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                    BatCycle cycle = (BatCycle)r.UserData;
                    int cycCnt;
                    if (int.TryParse(tbRepetition.Text, out cycCnt))
                    {
                        if (cycCnt > 0)
                        {
                            cycle.CycCnt = cycCnt;
                            tbRepetition.Text = cycCnt.ToString();
                            RefreshRow(r);
                            Changed();
                        }
                        else
                        {
                            tbRepetition.Text = _TextBoxBackup;
                        }
                    }
                    else
                    {
                        tbRepetition.Text = _TextBoxBackup;
                    }
                }
            }
        }

        #endregion

        #region GridCell Button

        /// <summary>
        /// Stores a reference to the selected row's cycle and enables Paste. Nothing is duplicated
        /// at this point.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                _CopyCycle = (BatCycle)r.UserData;
                this.btnPaste.Enabled = true;
            }
        }


        /// <summary>
        /// Replaces the selected row's cycle with CoSerialize.Clone of the copied cycle rather than
        /// with _CopyCycle itself, then redraws the row and reloads the controls from the pasted
        /// data.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                // The copied cycle's content at paste time is used, including edits made to the
                // source row after Copy.
                BatCycle cycle = CoSerialize.Clone(_CopyCycle);
                r.UserData = cycle;
                RefreshRow(r);
                UpdateCycle(cycle);
                Changed();
            }
        }
        
        #endregion

        #region Form Button

        /// <summary>
        /// Returns false with _LastErrMsg set on failure, both when SeqDataSet.Save reports false
        /// and when any step throws.
        /// </summary>
        protected override bool SaveSchedule()
        {
            try
            {
                // Pulls the header values and the grid's cycle order into _TechData and
                // _TestReport first; without this step, the saved data would miss edits not yet
                // copied to the model.
                UpdateControl();
                SeqData _SeqData = new SeqData();
                _SeqData.Report = _TestReport;
                _SeqData.Type = _SeqType;
                _SeqData.TechData = _TechData;
                // SchData is derived from the technique data by ConvertToSchData and saved next to
                // it inside the same SeqData.
                _SeqData.SchData = LantaDor.Sequence.Technique.BAT.TechCCCV.ConvertToSchData((TechCCCV)_TechData);
                SeqDataSet seqDataSet = new SeqDataSet(FileName, _RangeItemSet);
                seqDataSet.SeqDataList.Add(_SeqData);
                // The set holds exactly one SeqData, built with the file name and _RangeItemSet
                // passed to the form.
                if (SeqDataSet.Save(FileName, seqDataSet) == false)
                {
                    _LastErrMsg = Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text comes first, then the generic save error, for example
                // "[message] : " followed by the Save_Error resource.
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Properties.Resources.Save_Error);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Removes row 1 repeatedly until only the header row remains. The header is never removed.
        /// </summary>
        void DeleteAllCycle()
        {
            //1개 이상 Row를 Null값 처리
            while (c1FlexGridCycList.Rows.Count > 1)
                c1FlexGridCycList.Rows.Remove(1);
        }

        #endregion


        private void chkDischgLimitTimeEnable_CheckedChanged(object sender, EventArgs e)
        {
            tbDischgLimitTime.Enabled = chkDischgLimitTimeEnable.Checked;
        }

        private void chkDischgLimitTimeEnable_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.LimitTimeEnable = chkDischgLimitTimeEnable.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        /// <summary>
        /// Reloads the capacity and weight boxes from _TestReport, with capacity shown at 1000
        /// times its stored value, as in UpdateControl.
        /// </summary>
        private void btnTestInfo_Click(object sender, EventArgs e)
        {
            tbCapacity.Value = _TestReport.CellCapacity * 1000;
            tbWeight.Value = _TestReport.CellWeight;
        }

        /// <summary>
        /// The ValueChanged handlers from here on each copy one box into the matching field of the
        /// selected cycle. If a box raises ValueChanged when UpdateCycle sets it, the value written
        /// back is the one just loaded.
        /// </summary>
        private void tbDischgValue_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.Value = tbDischgValue.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbDischgLimitTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.LimitTime = tbDischgLimitTime.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbDischgLimitVolt_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.LimitVolt = tbDischgLimitVolt.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbDischgRestTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.RestTime = tbDischgRestTime.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbChgValue_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.Value = tbChgValue.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbChgLimitVolt_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitVolt = tbChgLimitVolt.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbChgLimitTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitTime = tbChgLimitTime.Value;

                RefreshRow(r);
                Changed();
            }
        }

        /// <summary>
        /// Writes the shared charge limit box into LimitMinusdV or LimitC depending on the cycle's
        /// stored LimitType, not on the combo box.
        /// </summary>
        private void tbChgLimitMinusdV_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                switch(cycle.Charging.LimitType)
                {
                    case eLimitType.I:
                        cycle.Charging.LimitMinusdV = tbChgLimitI.Value;
                        break;
                    case eLimitType.C:
                        cycle.Charging.LimitC = tbChgLimitI.Value;
                        break;
                }
                
                RefreshRow(r);
                Changed();
            }
        }

        private void tbChgRestTime_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.RestTime = tbChgRestTime.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbSampTimeValue_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.Time = tbSampTimeValue.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbSampDvDtValue1_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.DvDtValue = tbSampDvDtValue1.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbSampDvDtValue2_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.DvDtTime = tbSampDvDtValue2.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbSampDiDtValue1_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.DiDtValue = tbSampDiDtValue1.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbSampDiDtValue2_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.SampCond.DiDtTime = tbSampDiDtValue2.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkChgCap_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitCapEnable = chkChgCap.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkDischgCap_CheckedChanged(object sender, EventArgs e)
        {
            tbDischgCap.Enabled = chkDischgCap.Checked;
        }

        private void chkDischgCap_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0) 
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.LimitCapEnable = chkDischgCap.Checked;
            
                RefreshRow(r);
                Changed();
            }
        }

        private void chkDischgMinV_CheckedChanged(object sender, EventArgs e)
        {
            tbDischgLimitVolt.Enabled = chkDischgMinV.Checked;
            lblDischgLimitI.Enabled = chkDischgMinV.Checked;
            tbDischgLimitI.Enabled = chkDischgMinV.Checked;
            cbDischgLimitType.Enabled = chkDischgMinV.Checked;
            
        }

        private void chkDischgMinV_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.LimitVoltEnable = chkDischgMinV.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        /// <summary>
        /// Checking max-voltage unchecks and disables cutoff-voltage, and unchecking it re-checks
        /// and re-enables cutoff-voltage. Changing chkChgCutoffV.Checked here also raises its
        /// CheckedChanged, which updates tbChgCutoffV.Enabled.
        /// </summary>
        private void chkChgMaxV_CheckedChanged(object sender, EventArgs e)
        {
            tbChgLimitVolt.Enabled = chkChgMaxV.Checked;
            lblChgLimitI.Enabled = chkChgMaxV.Checked;
            tbChgLimitI.Enabled = chkChgMaxV.Checked;
            cbChgLimitType.Enabled = chkChgMaxV.Checked;
            // Runs for both user and programmatic changes, so loading a cycle in UpdateCycle also
            // resets chkChgCutoffV before UpdateCycle assigns it again.
            chkChgCutoffV.Checked = !chkChgMaxV.Checked;
            chkChgCutoffV.Enabled = !chkChgMaxV.Checked;
        }

        /// <summary>
        /// CheckedChanged runs before Click, so chkChgCutoffV already reflects the forced state
        /// when both flags are stored into the cycle here.
        /// </summary>
        private void chkChgMaxV_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitVoltEnable = chkChgMaxV.Checked;
                // Saving CutoffVEnable here keeps the model in step with the exclusion rule
                // applied in chkChgMaxV_CheckedChanged.
                cycle.Charging.CutoffVEnable = chkChgCutoffV.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbDischgCap_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.LimitCap = tbDischgCap.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbChgCap_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitCap = tbChgCap.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbDischgLimitI_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                switch (cycle.DisCharging.LimitType)
                {
                    case eLimitType.I:
                        cycle.DisCharging.LimitI = tbDischgLimitI.Value;
                        break;
                    case eLimitType.C:
                        cycle.DisCharging.LimitC = tbDischgLimitI.Value;
                        break;
                }
                
                RefreshRow(r);
                Changed();
            }
        }

        private void chkDchgCutoffV_CheckedChanged(object sender, EventArgs e)
        {
            tbDchgCutoffV.Enabled = chkDchgCutoffV.Checked;
        }

        private void chkDchgCutoffV_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.CutoffVEnable = chkDchgCutoffV.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkChgCutoffV_Click(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.CutoffVEnable = chkChgCutoffV.Checked;

                RefreshRow(r);
                Changed();
            }
        }

        private void chkChgCutoffV_CheckedChanged(object sender, EventArgs e)
        {
            tbChgCutoffV.Enabled = chkChgCutoffV.Checked;
        }

        private void tbDchgCutoffV_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.DisCharging.CutoffV = tbDchgCutoffV.Value;

                RefreshRow(r);
                Changed();
            }
        }

        private void tbChgCutoffV_ValueChanged(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.CutoffV = tbChgCutoffV.Value;

                RefreshRow(r);
                Changed();
            }
        }

        /// <summary>
        /// Index 0 shows unit "A" and index 1 shows "C". Any other index, including -1 with no
        /// selection, leaves the label unchanged.
        /// </summary>
        private void cbDischgLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbDischgLimitType.SelectedIndex)
            {
                case 0:
                    lblDchgLimitTypeUnit.Text = "A";
                    break;
                case 1:
                    lblDchgLimitTypeUnit.Text = "C";
                    break;
            }
        }

        private void cbChgLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbChgLimitType.SelectedIndex)
            {
                case 0:
                    lblChgLimitTypeUnit.Text = "A";
                    break;
                case 1:
                    lblChgLimitTypeUnit.Text = "C";
                    break;
            }
        }

        private void cbDischgLimitType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;

                // The cast relies on combo position equal to enum value, as set up in InitControl
                // from LimitTypeString.
                cycle.DisCharging.LimitType = (eLimitType)(byte)this.cbDischgLimitType.SelectedIndex;
                switch (cycle.DisCharging.LimitType)
                {
                    case eLimitType.I:
                        tbDischgLimitI.Value = cycle.DisCharging.LimitI;
                        break;
                    case eLimitType.C:
                        tbDischgLimitI.Value = cycle.DisCharging.LimitC;
                        break;
                }

                RefreshRow(r);
                Changed();
            }
        }

        private void cbChgLimitType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (c1FlexGridCycList.Row > 0)
            {
                Row r = c1FlexGridCycList.Rows[c1FlexGridCycList.Row];
                BatCycle cycle = (BatCycle)r.UserData;
                cycle.Charging.LimitType = (eLimitType)(byte)this.cbChgLimitType.SelectedIndex;
                switch (cycle.Charging.LimitType)
                {
                    case eLimitType.I:
                        tbChgLimitI.Value = cycle.Charging.LimitMinusdV;
                        break;
                    case eLimitType.C:
                        tbChgLimitI.Value = cycle.Charging.LimitC;
                        break;
                }

                RefreshRow(r);
                Changed();
            }
        }
        private void cbFirstStep_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void cbFirstStep_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }


        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared handler for the header-level controls, such as half cycle, first step, rest,
        /// weight and capacity. It only reports the edit; their values reach the model when
        /// UpdateControl runs.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            Changed();
        }

    }
}
