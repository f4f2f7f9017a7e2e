/*
 * Editor dialog for one technique schedule: it gathers the initial-delay and sweep settings into a
 * TechPIV and saves them as a single-entry SeqDataSet. The new-file constructor builds a fresh
 * report and tech object with defaults and picks a file name. The modify/view constructor hands
 * the existing data to the base form. UpdateControl copies values between the controls and
 * _TechData in either direction. SaveSchedule calls it with true before building the SeqData, so
 * the file matches what is on screen. Every parameter control sends its change event to
 * Data_Changed, which flags the form as changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScheduleEditor.CommClass;
using CommonLib;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique;
using LantaDor.Sequence.Technique.BAT;

namespace ScheduleEditor.TechForm.Energy
{
    /// <summary>
    /// PIV(Potential, Current and Voltage) Test
    /// </summary>
    public partial class FormPIVTest : FormScheduleBase
    {
        #region constructor
        /// <summary>
        /// constructor - new
        /// </summary>
        /// <param name="langidx">Language index</param>
        /// <param name="rngitemset">Rang Item Set</param>
        /// <param name="canapply">Channel Applicable</param>
        public FormPIVTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            // Creates the controls that SetLanguage and the later overrides read and write.
            InitializeComponent();

            _Caption = "P Stat IV";
            _SaveFileDlgCaption = String.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".pivt";
            _SaveFileFlt = String.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = eSeqType.BAT_PIV;
            _TestReport = new TestReport();
            _TechData = new TechPIV();
            seCommon.InitTestReport(_TestReport);
            seCommon.InitTechPIV((TechPIV)_TechData);
            // The folder name is the extension without its dot, so ".pivt" gives schFolder\pivt,
            // and the new file name is chosen inside that folder.
            FileName = CoFile.GetAvailableFileName($"{seStatic.schFolder}\\{_FileExt.Remove(0, 1)}", _FileExt);

            SetLanguage(langidx, canapply);
        }
        /// <summary>
        /// Constructor - modify, view
        /// </summary>
        /// <param name="filename">filename</param>
        /// <param name="seqData">Sequence Data</param>
        /// <param name="langidx">Language Index</param>
        /// <param name="rngitemset">Range Item Set</param>
        /// <param name="canapply">Can ch Applicable</param>
        /// <param name="modifymode">Modify mode</param>
        /// <param name="viewmode">View mode</param>
        /// <param name="channel">First channel</param>
        public FormPIVTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            // Unlike the new-file constructor, nothing here creates _TestReport or _TechData, so
            // they must already hold a TechPIV before UpdateControl or SaveSchedule cast them.
            InitializeComponent();

            _Caption = "P Stat IV";
            _SaveFileDlgCaption = String.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".pivt";
            _SaveFileFlt = String.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = eSeqType.BAT_PIV;

            SetLanguage(langidx, canapply);
        }
        #endregion

        #region Override method
        public override void SetChildLanguage(bool applyvisible)
        {
            // Setting the language also resets Text, so the title is saved first and put back
            // afterwards.
            string formTitle = Text;
            CoCulture.SetLanguage<FormPIVTest>(this, _LanguageIndex, null);
            Text = formTitle;

            gbApplyChannel.Visible = applyvisible;
        }
        /// <summary>
        /// Set Modify Mode
        /// </summary>
        protected override void SetModifyMode()
        {
            // In modify mode only the parameter group and Save stay usable; the initial delay,
            // channel apply, Load and Save As are locked.
            btnLoad.Enabled = false;

            btnSave.Enabled = true;
            btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            gbInitialDelay.Enabled = false;
            gbParam.Enabled = true;
            gbApplyChannel.Enabled = false;
        }
        /// <summary>
        /// Set View Mode
        /// </summary>
        protected override void SetViewMode()
        {
            btnLoad.Enabled = false;

            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            gbInitialDelay.Enabled = false;
            gbParam.Enabled = false;
            gbApplyChannel.Enabled = false;
        }
        /// <summary>
        /// Init Control
        /// </summary>
        protected override void InitControl()
        {
            // The current-range combo holds RangeItem objects, which UpdateControl and
            // GetCbCtrlIRangeIndex cast back to RangeItem; the two reference combos are filled in
            // the same order.
            cbIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
            cbInitPotOption.Items.Add(eRefOption.Internal_Ref);
            cbInitPotOption.Items.Add(eRefOption.External_Ref);
            cbFinalPotOption.Items.Add(eRefOption.Internal_Ref);
            cbFinalPotOption.Items.Add(eRefOption.External_Ref);
        }
        protected override void UpdateControl(bool update = true)
        {
            TechPIV tmptech = (TechPIV)_TechData;

            if (update)
            { // update tech <- control
              //-Initial Delay
                tmptech.InitialDelay.Enable = chkInitialDelay.Checked;
                tmptech.InitialDelay.Duration = s1TB_InitDuration.Value;
                tmptech.InitialDelay.Stability = s1TB_InitStability.Value;


                tmptech.InitPotential = tbInitPot.Value;
                // If no item is selected, SelectedItem is null and this cast throws; SaveSchedule
                // catches it and reports a save error.
                tmptech.InitOption = (eRefOption)cbInitPotOption.SelectedItem;
                tmptech.FinalPotential = tbFinalPot.Value;
                tmptech.FinalOption = (eRefOption)cbFinalPotOption.SelectedItem;
                tmptech.ScanRate = tbScanRate.Value;
                tmptech.StepPotential = tbStepPot.Value;
                tmptech.EnableLimitI = chkEnableLimitI.Checked;
                tmptech.LimitI = tbLimitI.Value;
                // Stores the range's own Index, not its position in the list; GetCbCtrlIRangeIndex
                // converts it back when loading.
                tmptech.IRangeIndex = ((RangeItem)cbIRange.SelectedItem).Index;
            }
            else
            { // update control <- tech
              //-Initial Delay
                chkInitialDelay.Checked = tmptech.InitialDelay.Enable;
                s1TB_InitDuration.Value = tmptech.InitialDelay.Duration;
                s1TB_InitStability.Value = tmptech.InitialDelay.Stability;


                tbInitPot.Value = tmptech.InitPotential;
                cbInitPotOption.SelectedItem = tmptech.InitOption;
                tbFinalPot.Value = tmptech.FinalPotential;
                cbFinalPotOption.SelectedItem = tmptech.FinalOption;
                tbScanRate.Value = tmptech.ScanRate;
                tbStepPot.Value = tmptech.StepPotential;

                chkEnableLimitI.Checked = tmptech.EnableLimitI;
                tbLimitI.Value = tmptech.LimitI;
                // Turns the stored range Index back into a list position before selecting it.
                cbIRange.SelectedIndex = GetCbCtrlIRangeIndex(tmptech.IRangeIndex);
            }
        }
        /// <summary>
        /// Linear search for the first item whose Index matches. With items indexed 3, 5, 7, an
        /// irange of 5 returns 1; an irange of 9 finds nothing and falls back to 0, the first
        /// range.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            int selidx = 0;
            for (int i = 0; i < cbIRange.Items.Count; i++)
            {
                if (((RangeItem)cbIRange.Items[i]).Index == irange)
                {
                    selidx = i;
                    break;
                }
            }
            return selidx;
        }
        /// <summary>
        /// Save Schedule
        /// </summary>
        /// <returns></returns>
        protected override bool SaveSchedule()
        {
            try
            {
                // Pulls the current control values into _TechData so the saved file holds what is
                // on screen.
                UpdateControl(true);

                SeqData newSeqData = new SeqData();
                newSeqData.Type = _SeqType;
                newSeqData.Report = _TestReport;
                newSeqData.TechData = _TechData;
                // The schedule data is derived from the tech object here, so it cannot drift from
                // the saved TechData.
                newSeqData.SchData = TechPIV.ConvertToSchData((TechPIV)_TechData);

                SeqDataSet seqdataset = new SeqDataSet(FileName, _RangeItemSet);
                seqdataset.SeqDataList.Add(newSeqData);

                // This reads as "Save returned false"; the form then reports a generic save error.
                if (!SeqDataSet.Save(FileName, seqdataset) == true)
                {
                    _LastErrMsg = Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including an empty combo cast in UpdateControl, becomes a false
                // result with the exception text placed before the resource message.
                _LastErrMsg = $"[{ex.Message}] : {Properties.Resources.Save_Error}";
                return false;
            }

            return true;
        }
        #endregion

        #region Event method
        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            // The delay group is editable only when creating a new schedule and only while the box
            // is checked; in view or modify mode it stays disabled whatever the check state.
            if (!_View && !_Modify)
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            else
                gbInitialDelay.Enabled = false;
        }
        /// <summary>
        /// Parameter 가 변경되면 발생하는 event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Data_Changed(object sender, EventArgs e)
        {
            Changed(true);
        }
        protected override bool CheckError()
        {
            // Returns true when an error is found. Equal potentials count as an error only with
            // the same reference: 0.5 internal to 0.5 internal is rejected, while 0.5 internal to
            // 0.5 external passes. Comparing SelectedIndex works because both combos were filled
            // in the same order.
            if (tbInitPot.Value == tbFinalPot.Value && cbInitPotOption.SelectedIndex == cbFinalPotOption.SelectedIndex)
            {
                _LastErrMsg = Properties.Resources.MsgCheckError0;
                return true;
            }

            // Only an exactly zero scan rate is rejected here; the text box limits are infinite,
            // so negative rates reach the save.
            if(tbScanRate.Value == 0)
            {
                _LastErrMsg = Properties.Resources.MsgScanRateZero;
                return true;
            }
            return false;
        }
        #endregion

    }
}
