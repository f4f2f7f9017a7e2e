/*
 * Edits a potentiodynamic (PDN) test technique, either starting from a freshly initialised TechPDN
 * with an unused file name or from sequence data passed to the base form. UpdateControl copies
 * values between the controls and the TechPDN object in either direction. SaveSchedule first
 * pushes the controls into that object, then converts it to schedule data and writes a one-entry
 * SeqDataSet to FileName. CheckError rejects a scan whose start and end potentials match with the
 * same reference option, and rejects a zero scan rate. Every edit control reports through
 * Data_Changed, which marks the form as changed, while modify and view modes lock different sets
 * of controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ScheduleEditor.CommClass;

using CommonLib;
using Sequence = LantaDor.Sequence;

namespace ScheduleEditor.TechForm.Corrosion
{
    public partial class FormPDNTest : ScheduleEditor.FormScheduleBase
    {
        #region [init]
        /// <summary>
        /// New-schedule constructor: creates and initialises its own test report and TechPDN, then
        /// asks CoFile for an available name built from schFolder plus the extension without its
        /// dot ("pdnt").
        /// </summary>
        public FormPDNTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            InitializeComponent();

            // The caption must be set before the two format strings below, which embed it in the
            // save dialog caption and filter.
            this._Caption = "Potentiodynamic";
            this._SaveFileDlgCaption = string.Format(ScheduleEditor.Properties.Resources.SaveFileDlgCaption, _Caption);
            this._FileExt = ".pdnt";
            this._SaveFileFlt = string.Format(ScheduleEditor.Properties.Resources.FileDlgFilter, _Caption, this._FileExt);
            this._SeqType = Sequence.eSeqType.PDN;

            this._TestReport = new Sequence.TestReport();
            this._TechData = new Sequence.Technique.COR.TechPDN();
            seCommon.InitTestReport(this._TestReport);
            seCommon.InitTechPDN((Sequence.Technique.COR.TechPDN)this._TechData);
            this.FileName = CoFile.GetAvailableFileName(seStatic.schFolder + "\\" + this._FileExt.Remove(0, 1), this._FileExt);

            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// Existing-schedule constructor: the base receives the sequence data, file name, channel
        /// and mode flags, so no report or TechData is created here.
        /// </summary>
        public FormPDNTest(string filename, Sequence.Schedule.SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply,
                            bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            InitializeComponent();
            this._Caption = "Potentiodynamic";
            this._SaveFileDlgCaption = string.Format(ScheduleEditor.Properties.Resources.SaveFileDlgCaption, _Caption);
            this._FileExt = ".pdnt";
            this._SaveFileFlt = string.Format(ScheduleEditor.Properties.Resources.FileDlgFilter, _Caption, this._FileExt);
            this._SeqType = Sequence.eSeqType.PDN;

            SetLanguage(langidx, canapply);
        }

        public override void SetChildLanguage(bool applyvisible)
        {
            // The title is saved and restored around the language reload so that it keeps its
            // current value.
            string tmptext = this.Text;
            CoCulture.SetLanguage<FormPDNTest>(this, this._LanguageIndex);
            this.Text = tmptext;

            this.gbApplyChannel.Visible = applyvisible;
        }

        /// <summary>
        /// Modify mode allows only the scan parameters to be edited and saved in place; load,
        /// save-as, initial delay and channel apply are locked.
        /// </summary>
        protected override void SetModifyMode()
        {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = false;

            this.chkInitialDelay.Enabled = false;
            this.gbInitialDelay.Enabled = false;
            this.gbParam.Enabled = true;
            this.gbApplyChannel.Enabled = false;
        }

        /// <summary>
        /// View mode disables every editing and saving control.
        /// </summary>
        protected override void SetViewMode()
        {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnSaveAs.Enabled = false;

            this.chkInitialDelay.Enabled = false;
            this.gbInitialDelay.Enabled = false;
            this.gbParam.Enabled = false;
            this.gbApplyChannel.Enabled = false;
        }

        #endregion

        #region [control]
        protected override void InitControl()
        {
            /// control init
            this.comboIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
            // Both potential combos hold the same two options in the same order, which lets
            // CheckError compare their SelectedIndex values directly.
            this.comboInitPotOption.Items.Add(Sequence.eRefOption.OCP);
            this.comboInitPotOption.Items.Add(Sequence.eRefOption.SOL);
            this.comboFinalPotOption.Items.Add(Sequence.eRefOption.OCP);
            this.comboFinalPotOption.Items.Add(Sequence.eRefOption.SOL);
        }

        /// <summary>
        /// With update true the controls are read into TechPDN; with false TechPDN is written to
        /// the controls.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            Sequence.Technique.COR.TechPDN techdata = (Sequence.Technique.COR.TechPDN)this._TechData;

            if (update == true)
            { /// 컨트롤 => 파라메터 객체
                techdata.InitialDelay.Enable = this.chkInitialDelay.Checked;
                techdata.InitialDelay.Duration = (TimeSpan)this.s1TB_InitDuration.Value;
                techdata.InitialDelay.Stability = (double)this.s1TB_InitStability.Value;

                techdata.InitPotential = (double)this.s1TB_InitPot.Value;
                // With no combo selection these casts throw; SaveSchedule catches that and reports
                // a save error.
                techdata.InitOption = (Sequence.eRefOption)this.comboInitPotOption.SelectedItem;
                techdata.FinalPotential = (double)this.s1TB_FinalPot.Value;
                techdata.FinalOption = (Sequence.eRefOption)this.comboFinalPotOption.SelectedItem;

                techdata.ScanRate = (double)this.s1TB_ScanRate.Value;
                techdata.SamplePeriod = (double)this.s1TB_SampPeriod.Value;
                // The stored value is RangeItem.Index, not the combo position.
                techdata.IRangeIndex = ((RangeItem)this.comboIRange.SelectedItem).Index;
            }
            else
            { /// 파라메터 객체 => 컨트롤
                this.chkInitialDelay.Checked = techdata.InitialDelay.Enable;
                this.s1TB_InitDuration.Value = techdata.InitialDelay.Duration;
                this.s1TB_InitStability.Value = techdata.InitialDelay.Stability;

                this.s1TB_InitPot.Value = techdata.InitPotential;
                this.comboInitPotOption.SelectedItem = techdata.InitOption;
                this.s1TB_FinalPot.Value = techdata.FinalPotential;
                this.comboFinalPotOption.SelectedItem = techdata.FinalOption;

                this.s1TB_ScanRate.Value = techdata.ScanRate;
                this.s1TB_SampPeriod.Value = techdata.SamplePeriod;
                // The stored range index is mapped back to a combo position, since the two can
                // differ.
                this.comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(techdata.IRangeIndex);
            }
        }

        /// <summary>
        /// Linear search for the combo position whose RangeItem.Index equals irange; with items
        /// indexed 3, 5, 7 and irange 5 it returns 1, and with no match it returns 0, selecting the
        /// first entry.
        /// </summary>
        public int GetCbCtrlIRangeIndex(int irange)
        {
            int index = 0;
            for (int i = 0; i < comboIRange.Items.Count; i++)
            {
                if (((RangeItem)comboIRange.Items[i]).Index == irange)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }
        #endregion

        #region [기능]
        protected override bool SaveSchedule()
        {
            try
            {
                // Controls are copied into _TechData first so the converted schedule data reflects
                // the latest edits.
                this.UpdateControl(true);

                Sequence.Schedule.SeqData seqdata = new Sequence.Schedule.SeqData();
                seqdata.Type = this._SeqType;
                seqdata.Report = this._TestReport;
                seqdata.TechData = this._TechData;
                seqdata.SchData = Sequence.Technique.COR.TechPDN.ConvertToSchData((Sequence.Technique.COR.TechPDN)this._TechData);

                // Each save builds a new data set holding only this sequence.
                Sequence.Schedule.SeqDataSet dataSet = new Sequence.Schedule.SeqDataSet(this.FileName, this._RangeItemSet);
                dataSet.SeqDataList.Add(seqdata);
                if (Sequence.Schedule.SeqDataSet.Save(this.FileName, dataSet) == false)
                {
                    this._LastErrMsg = Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including failed casts in UpdateControl, is reported with the
                // save error text.
                this._LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Properties.Resources.Save_Error);
                return false;
            }

            return true;
        }

        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            // Outside view and modify modes the group follows the checkbox; in either mode it
            // stays disabled whatever the checkbox shows.
            if ((this._View == false) && (this._Modify == false))
            {
                this.gbInitialDelay.Enabled = this.chkInitialDelay.Checked;
            }
            else
            {
                this.gbInitialDelay.Enabled = false;
            }
        }
        #endregion

        private void Data_Changed(object sender, EventArgs e)
        {
            this.Changed(true);
        }

        /// <summary>
        /// Returns true when an error is found, leaving the message in _LastErrMsg.
        /// </summary>
        protected override bool CheckError()
        {
            // Exact double comparison: 0.2 vs OCP to 0.2 vs OCP is an error, but 0.2 vs OCP to 0.2
            // vs SOL passes.
            if ((double)s1TB_InitPot.Value == (double)s1TB_FinalPot.Value && this.comboInitPotOption.SelectedIndex == this.comboFinalPotOption.SelectedIndex)
            {
                _LastErrMsg = Properties.Resources.MsgCheckError0;
                return true;
            }
            else if ((double)s1TB_ScanRate.Value == 0.0d)
            {
                _LastErrMsg = Properties.Resources.MsgScanRateZero;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
