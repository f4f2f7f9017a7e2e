/*
 * Edits and saves one chrono amperometry schedule, keeping its settings in a TechECA held in
 * _TechData. The first constructor builds a new TechECA and TestReport with defaults and a file
 * name; the second receives existing SeqData through the base class. UpdateControl moves values
 * between the controls and _TechData in either direction. SaveSchedule first copies the screen
 * into _TechData, then wraps it with the report in a one-entry SeqDataSet and writes it to
 * FileName. User edits reach Data_Changed, which flags the schedule as changed, and the two stage
 * checkboxes decide whether their group boxes can be edited.
 */
using System;
using System.Windows.Forms;

using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique;
using LantaDor.Sequence.Technique.EAS;

using ScheduleEditor.CommClass;

namespace ScheduleEditor.TechForm.Electroanalytical {

    public partial class FormECATest
        : FormScheduleBase {

        /// <summary>
        /// Constructor for a new schedule: it creates fresh technique and report objects and fills
        /// them with defaults before choosing a file name.
        /// </summary>
        public FormECATest(int langidx, RangeItemSet rngitemset, bool canapply) : base(langidx, rngitemset) {
            InitializeComponent();

            //Text
            this._Caption = "Chrono Amperometry";
            this._SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, this._Caption);

            this._FileExt = ".ecat";
            this._SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.ECA;
            this._TestReport = new TestReport();
            this._TechData = new TechECA();
            seCommon.InitTestReport(this._TestReport);

            seCommon.InitTechECA((TechECA)this._TechData);
            // Remove(0, 1) drops the leading dot, so ".ecat" becomes "ecat" and the base name
            // passed in is "<schFolder>\ecat", with ".ecat" as the extension.
            this.FileName = CommonLib.CoFile.GetAvailableFileName(
                string.Format(@"{0}\{1}",
                seStatic.schFolder,
                this._FileExt.Remove(0, 1)),
                this._FileExt);

            this.SetLanguage(langidx, canapply);
        }
        /// <summary>
        /// Constructor for an existing sequence; it sets neither _TechData nor _TestReport, yet
        /// UpdateControl and SaveSchedule cast _TechData to TechECA, so it must already hold one
        /// when they run.
        /// </summary>
        public FormECATest(string filename, SeqData seqData,
            int langidx, RangeItemSet rngitemset,
            bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode) {
            InitializeComponent();

            //Text
            _Caption = "Chrono Amperometry";
            _SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, this._Caption);

            this._FileExt = ".ecat";
            this._SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.ECA;

            this.SetLanguage(langidx, canapply);
        }

        #region UI Support
        public override void SetChildLanguage(bool applyvisible) {
            // The title is saved and put back afterwards, so the language pass over the form
            // leaves the caption as it was.
            string text = this.Text;

            CommonLib.CoCulture.SetLanguage<FormECATest>(this, this._LanguageIndex, null);

            this.Text = text;
            this.gbApplyChannel.Visible = applyvisible;
        }
        /// <summary>
        /// In modify mode only the main parameters and Save stay usable; the initial delay and
        /// deposition stages, their toggles and channel apply are locked.
        /// </summary>
        protected override void SetModifyMode() {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            chkDeposition.Enabled = false;

            this.gbInitialDelay.Enabled = false;
            this.gbDeposition.Enabled = false;
            this.gbParam.Enabled = true;
            gbApplyChannel.Enabled = false;
        }
        /// <summary>
        /// View mode disables every input and button so the schedule can only be read.
        /// </summary>
        protected override void SetViewMode() {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            chkDeposition.Enabled = false;

            this.gbInitialDelay.Enabled = false;
            this.gbDeposition.Enabled = false;
            this.gbParam.Enabled = false;
            gbApplyChannel.Enabled = false;
        }

        #region Functions (Sub)
        /// <summary>
        /// Sets all three sample-period boxes to a UnitTime of 0, replacing the 0.01 set in
        /// InitializeComponent.
        /// </summary>
        private void InitTimeText() {
            this.s1TB_InitSampPeriod.UnitTime = 0;
            this.s1TB_MidSampPeriod.UnitTime = 0;
            this.s1TB_FinalSampPeriod.UnitTime = 0;
        }
        #endregion

        #endregion

        #region Odd & End

        /// <summary>
        /// The three reference combos and the deposition combo each hold boxed eRefOption values,
        /// and comboIRange holds RangeItem objects, because UpdateControl casts SelectedItem
        /// straight back to those types.
        /// </summary>
        protected override void InitControl() {
            InitTimeText();

            comboIRange.Items.AddRange(this._RangeItemSet.RangeItemList.ToArray());

            comboDepOption.Items.Add(eRefOption.SRE);
            comboDepOption.Items.Add(eRefOption.WE);

            comboInitPotOption.Items.Add(eRefOption.SRE);
            comboInitPotOption.Items.Add(eRefOption.WE);

            comboMidPotOption.Items.Add(eRefOption.SRE);
            comboMidPotOption.Items.Add(eRefOption.WE);

            comboFinalPotOption.Items.Add(eRefOption.SRE);
            comboFinalPotOption.Items.Add(eRefOption.WE);
        }

        /// <summary>
        /// With update true, values flow from the controls into the TechECA; with false, the
        /// TechECA is shown in the controls.
        /// </summary>
        protected override void UpdateControl(bool update = true) {
            TechECA techdata = (TechECA)this._TechData;

            if (update) {
                    techdata.InitialDelay.Enable = this.chkInitialDelay.Checked;
                    techdata.InitialDelay.Duration = this.s1TB_InitDuration.TimeValue;
                    techdata.InitialDelay.Stability = this.s1TB_InitStability.Value;

                    techdata.Deposition.Enable = this.chkDeposition.Checked;
                    techdata.Deposition.Potential = this.s1TB_DepPotential.Value;
                    techdata.Deposition.Option = (eRefOption)this.comboDepOption.SelectedItem;
                    techdata.Deposition.Duration = this.s1TB_DepDuration.TimeValue;

                    techdata.QuietTime = this.s1TB_QuietTime.TimeValue;

                    techdata.InitPotential = this.s1TB_InitPot.Value;
                    techdata.InitOption = (eRefOption)this.comboInitPotOption.SelectedItem;
                    techdata.InitDuration = s1TB_InitPDuration.TimeValue;
                    techdata.InitSamplePeriod = this.s1TB_InitSampPeriod.TimeValue;

                    techdata.MidPotential = s1TB_MidPot.Value;
                    techdata.MidOption = (eRefOption)this.comboMidPotOption.SelectedItem;
                    techdata.MidDuration = s1TB_MidPDuration.TimeValue;
                    techdata.MidSamplePeriod = this.s1TB_MidSampPeriod.TimeValue;

                    techdata.FinalPotential = this.s1TB_FinalPot.Value;
                    techdata.FinalOption = (eRefOption)this.comboFinalPotOption.SelectedItem;
                    techdata.FinalDuration = s1TB_FinalPDuration.TimeValue;
                    techdata.FinalSamplePeriod = this.s1TB_FinalSampPeriod.TimeValue;

                    techdata.LimitCurrent = this.s1TB_LimitI.Value;
                    // Only the RangeItem's Index is stored, not its combo position. A failed cast
                    // here, such as from an empty selection, reaches SaveSchedule's catch as a
                    // save error.
                    techdata.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
            } else {
                // Setting Checked raises CheckedChanged, so the matching group box's enabled state
                // is refreshed as the data loads.
                this.chkInitialDelay.Checked = techdata.InitialDelay.Enable;
                this.s1TB_InitDuration.TimeValue = techdata.InitialDelay.Duration;
                this.s1TB_InitStability.Value = techdata.InitialDelay.Stability;

                this.chkDeposition.Checked = techdata.Deposition.Enable;
                this.s1TB_DepPotential.Value = techdata.Deposition.Potential;
                this.comboDepOption.SelectedItem = techdata.Deposition.Option;
                this.s1TB_DepDuration.TimeValue = techdata.Deposition.Duration;
                this.s1TB_QuietTime.TimeValue = techdata.QuietTime;

                this.s1TB_InitPot.Value = techdata.InitPotential;
                this.comboInitPotOption.SelectedItem = techdata.InitOption;
                this.s1TB_InitPDuration.TimeValue = techdata.InitDuration;
                this.s1TB_InitSampPeriod.TimeValue = techdata.InitSamplePeriod;

                this.s1TB_MidPot.Value = techdata.MidPotential;
                this.comboMidPotOption.SelectedItem = techdata.MidOption;
                this.s1TB_MidPDuration.TimeValue = techdata.MidDuration;
                this.s1TB_MidSampPeriod.TimeValue = techdata.MidSamplePeriod;

                this.s1TB_FinalPot.Value = techdata.FinalPotential;
                this.comboFinalPotOption.SelectedItem = techdata.FinalOption;
                this.s1TB_FinalPDuration.TimeValue = techdata.FinalDuration;
                this.s1TB_FinalSampPeriod.TimeValue = techdata.FinalSamplePeriod;

                this.s1TB_LimitI.Value = techdata.LimitCurrent;
                // The stored range index is mapped back to a combo position, because the two can
                // differ.
                this.comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(techdata.IRangeIndex);
            }
        }
        #region Functions for UpdateControl
        /// <summary>
        /// Linear search for the item whose RangeItem.Index equals irange. With items of Index 3, 5
        /// and 7, irange 5 gives 1, while irange 9 finds nothing and falls back to 0.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange) {
            int cbIndex = 0;
            for (int i = 0; i < this.comboIRange.Items.Count; i++) {
                if (((RangeItem)comboIRange.Items[i]).Index == irange) {
                    cbIndex = i;
                    break;
                }
            }

            return cbIndex;
        }
        #endregion
        protected override bool SaveSchedule() {
            try {
                // Copying the controls first makes the saved TechData match what is on screen.
                UpdateControl(true);
                SeqData seqData = new SeqData();
                seqData.Type = this._SeqType;
                seqData.Report = this._TestReport;
                seqData.TechData = this._TechData;
                // The schedule data sent to the device is derived from the same TechECA that is
                // stored next to it as TechData.
                seqData.SchData = TechECA.ConvertToSchData((TechECA)this._TechData);

                // Each saved file holds exactly one SeqData, along with the range set used to
                // build the current-range choices.
                SeqDataSet schDataSet = new SeqDataSet(FileName, this._RangeItemSet);
                schDataSet.SeqDataList.Add(seqData);

                // A false return and a thrown exception both end in false, but only the exception
                // adds its message to _LastErrMsg.
                if (SeqDataSet.Save(this.FileName, schDataSet) == false) {
                    this._LastErrMsg = Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex) {
                this._LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Properties.Resources.Save_Error);

                return false;
            }

            return true;
        }

        #region Event Handler
        /// <summary>
        /// In view or modify mode the group stays disabled whatever the check state, so loading
        /// data through UpdateControl(false) cannot re-enable it.
        /// </summary>
        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e) {
            if (this._View == false && this._Modify == false)
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            else
                gbInitialDelay.Enabled = false;
        }
        private void chkDeposition_CheckedChanged(object sender, EventArgs e) {
            if (this._View == false && this._Modify == false)
                gbDeposition.Enabled = chkDeposition.Checked;
            else
                gbDeposition.Enabled = false;
        }
        /// <summary>
        /// Combos signal through SelectionChangeCommitted and checkboxes through Click, which
        /// WinForms raises for user actions rather than for values assigned in code, so those
        /// controls do not mark a change while data is loaded.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e) {
            Changed(true);
        }
        #endregion

        #endregion
    }
}
