/*
 * Edits one EVS technique in a schedule form: it fills the combo boxes, copies values between the
 * controls and a TechEVS object in either direction, and saves the result as a sequence set
 * holding one entry. The first constructor builds a default report and technique and picks a free
 * file name. The second passes the sequence data, file name and mode flags to the base constructor
 * and sets no technique itself. UpdateControl(true) reads the controls into the technique,
 * UpdateControl(false) writes the technique into the controls, and SaveSchedule always runs the
 * first before converting and saving. Each edit handler calls Changed(true).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ScheduleEditor.TechForm.Energy
{
    public partial class FormEVSTest :ScheduleEditor.FormScheduleBase
    {
        /// <summary>
        /// Constructor for a new schedule: the report and technique start from their seCommon
        /// defaults instead of loaded data.
        /// </summary>
        public FormEVSTest(int langidx, ScheduleEditor.CommClass.RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            this.InitializeComponent();

            _Caption = "EVS";
            _SaveFileDlgCaption = string.Format(ScheduleEditor.Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".evst";
            _SaveFileFlt = string.Format(ScheduleEditor.Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = LantaDor.Sequence.eSeqType.EVS;

            _TestReport = new LantaDor.Sequence.TestReport();
            _TechData = new LantaDor.Sequence.Technique.BAT.TechEVS();

            ScheduleEditor.CommClass.seCommon.InitTestReport(_TestReport);
            ScheduleEditor.CommClass.seCommon.InitTechEVS((LantaDor.Sequence.Technique.BAT.TechEVS)_TechData);

            // Remove(0, 1) drops the leading dot, so ".evst" gives the subfolder name "evst" under
            // schFolder, and the file inside it keeps the ".evst" extension.
            this.FileName = CommonLib.CoFile.GetAvailableFileName(string.Format("{0}\\{1}", ScheduleEditor.CommClass.seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);
            this.SetLanguage(langidx, canapply);
        }

        public FormEVSTest(
            string filename,
            LantaDor.Sequence.Schedule.SeqData seqData,
            int langidx,
            ScheduleEditor.CommClass.RangeItemSet rngitemset,
            bool canapply,
            bool modifymode = false,
            bool viewmode = false,
            int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            this.InitializeComponent();

            _Caption = "EVS";
            _SaveFileDlgCaption = string.Format(ScheduleEditor.Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".evst";
            _SaveFileFlt = string.Format(ScheduleEditor.Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = LantaDor.Sequence.eSeqType.EVS;

            this.SetLanguage(langidx, canapply);
        }

        #region - 언어 설정

        public override void SetChildLanguage(bool applyvisible)
        {
            // The caption is saved before the localized resources are applied and restored
            // afterwards, so the resource text does not replace a caption that was already set.
            string text = this.Text;
            CommonLib.CoCulture.SetLanguage<FormEVSTest>(this, _LanguageIndex, null);
            this.Text = text;
            gbApplyChannel.Visible = applyvisible;
        }

        #endregion

        #region - 스케쥴 범용 기능

        /// <summary>
        /// In modify mode only the parameter group and Save stay usable; the initial delay,
        /// loading, Save As and channel apply are locked.
        /// </summary>
        protected override void SetModifyMode()
        {
            btnLoad.Enabled = false;
            btnSave.Enabled = true;
            btnSaveAs.Enabled = false;
            
            chkInitialDelay.Enabled = false;
            gbInitialDelay.Enabled = false;
            gbParam.Enabled = true;
            gbApplyChannel.Enabled = false;
        }

        /// <summary>
        /// View mode disables every editing control and every save or load button.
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
        /// Each potential option box gets RE, then OCV. Limit types are added as strings, so
        /// UpdateControl relies on their list position matching the eLimitType values.
        /// </summary>
        protected override void InitControl()
        {
            cbIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
            cbInitPotOption.Items.Add(LantaDor.Sequence.eRefOption.RE);
            cbInitPotOption.Items.Add(LantaDor.Sequence.eRefOption.OCV);
            cbMidPotOption.Items.Add(LantaDor.Sequence.eRefOption.RE);
            cbMidPotOption.Items.Add(LantaDor.Sequence.eRefOption.OCV);
            cbFinalPotOption.Items.Add(LantaDor.Sequence.eRefOption.RE);
            cbFinalPotOption.Items.Add(LantaDor.Sequence.eRefOption.OCV);
            cbLimitType.Items.AddRange(LantaDor.Sequence.Technique.BAT.EvsLimit.LimitTypeString);
        }

        /// <summary>
        /// The flag picks the direction: true copies controls into the technique, false copies the
        /// technique into the controls.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            LantaDor.Sequence.Technique.BAT.TechEVS d = (LantaDor.Sequence.Technique.BAT.TechEVS)_TechData;

            if (update)
            {
                d.InitialDelay.Enable = chkInitialDelay.Checked;
                d.InitialDelay.Duration = s1TB_InitDuration.Value;
                d.InitialDelay.Stability = s1TB_InitStability.Value;
                d.InitPotential = tbInitPot.Value;
                // Casting SelectedItem unboxes it, so an option box with no selection throws here;
                // SaveSchedule catches that and reports a save error.
                d.InitOption = (LantaDor.Sequence.eRefOption)cbInitPotOption.SelectedItem;
                d.MidPotential = tbMidPot.Value;
                d.MidOption = (LantaDor.Sequence.eRefOption)cbMidPotOption.SelectedItem;
                d.FinalPotential = tbFinalPot.Value;
                d.FinalOption = (LantaDor.Sequence.eRefOption)cbFinalPotOption.SelectedItem;
                d.StepPotential = tbStepPot.Value;
                d.Limit.Type = (LantaDor.Sequence.Technique.BAT.EvsLimit.eLimitType)(byte)cbLimitType.SelectedIndex;
                switch (d.Limit.Type)
                { 
                    case LantaDor.Sequence.Technique.BAT.EvsLimit.eLimitType.I: d.Limit.LimitI = tbLimitI.Value;
                        d.Limit.LimitTime = tbLimitTime.Value;
                        break;
                    case LantaDor.Sequence.Technique.BAT.EvsLimit.eLimitType.dI: d.Limit.LimitdI = tbLimitI.Value;
                        d.Limit.Limitdt = tbLimitTime.Value;
                        break;
                }
                d.SamplePeriod = tbSampPeriod.Value;
                d.Segment = s1tbSegCount.Value;
                // The stored value is the RangeItem's own Index, not its position in the combo
                // box; GetCbCtrlIRangeIndex maps it back when loading.
                d.IRangeIndex = ((ScheduleEditor.CommClass.RangeItem)cbIRange.SelectedItem).Index;
            }
            else
            {
                chkInitialDelay.Checked = d.InitialDelay.Enable;
                s1TB_InitDuration.Value = d.InitialDelay.Duration;
                s1TB_InitStability.Value = d.InitialDelay.Stability;
                tbInitPot.Value = d.InitPotential;
                cbInitPotOption.SelectedItem = d.InitOption;
                tbMidPot.Value = d.MidPotential;
                cbMidPotOption.SelectedItem = d.MidOption;
                tbFinalPot.Value = d.FinalPotential;
                cbFinalPotOption.SelectedItem = d.FinalOption;
                tbStepPot.Value = d.StepPotential;
                // Setting SelectedIndex from code fires SelectedIndexChanged, which updates
                // lblLimit, but not SelectionChangeCommitted, so loading through this path does
                // not call Data_Changed.
                cbLimitType.SelectedIndex = (int)d.Limit.Type;
                switch (d.Limit.Type)
                {
                    case LantaDor.Sequence.Technique.BAT.EvsLimit.eLimitType.I: tbLimitI.Value = d.Limit.LimitI;
                        tbLimitTime.Value = d.Limit.LimitTime;
                        break;
                    case LantaDor.Sequence.Technique.BAT.EvsLimit.eLimitType.dI: tbLimitI.Value = d.Limit.LimitdI;
                        tbLimitTime.Value = d.Limit.Limitdt;
                        break;
                }
                tbSampPeriod.Value = d.SamplePeriod;
                s1tbSegCount.Value = d.Segment;
                cbIRange.SelectedIndex = GetCbCtrlIRangeIndex(d.IRangeIndex);
            }
        }

        /// <summary>
        /// Linear search for the first combo entry whose RangeItem Index equals irange. For entries
        /// with Index 2, 5 and 7, an irange of 5 returns 1, and an irange of 9 matches nothing and
        /// falls back to 0, the first range.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            int index = 0;
            for (int i = 0; i < cbIRange.Items.Count; i++)
            {
                if (((ScheduleEditor.CommClass.RangeItem)cbIRange.Items[i]).Index == irange)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        protected override bool SaveSchedule()
        {
            try
            {
                // The technique must hold the current control values before ConvertToSchData runs,
                // or stale values would be written.
                UpdateControl(true);

                LantaDor.Sequence.Schedule.SeqData seqdata = new LantaDor.Sequence.Schedule.SeqData();
                seqdata.Type = _SeqType;
                seqdata.Report = _TestReport;
                seqdata.TechData = _TechData;
                seqdata.SchData = LantaDor.Sequence.Technique.BAT.TechEVS.ConvertToSchData((LantaDor.Sequence.Technique.BAT.TechEVS)_TechData);

                LantaDor.Sequence.Schedule.SeqDataSet seqdataset = new LantaDor.Sequence.Schedule.SeqDataSet(FileName, _RangeItemSet);
                seqdataset.SeqDataList.Add(seqdata);

                // Failure is reported in two ways: Save returning false sets the plain error text,
                // and any exception sets the same text prefixed with the exception message in
                // brackets. Both return false and leave _LastErrMsg for the caller.
                if (LantaDor.Sequence.Schedule.SeqDataSet.Save(FileName, seqdataset) == false)
                {
                    _LastErrMsg = ScheduleEditor.Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, ScheduleEditor.Properties.Resources.Save_Error);
                return false;
            }
            return true;
        }

        #endregion

        #region - 이벤트 핸들러
        /// <summary>
        /// In normal editing the group follows the checkbox; in view or modify mode it stays
        /// disabled, as in SetModifyMode and SetViewMode.
        /// </summary>
        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (_View == false && _Modify == false)
            {
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            }
            else
            {
                gbInitialDelay.Enabled = false;
            }
        }
        private void cbLimitType_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
        private void cbLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label takes the chosen type's text plus " :", so a type shown as "I" gives "I
            // :".
            lblLimit.Text = (string)cbLimitType.SelectedItem + " :";
        }
        private void cbPotOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Click runs after the check state has toggled. If the user unchecks while any of the
        /// three options is OCV, the box is checked again, so the initial delay stays on whenever
        /// OCV is selected. Checking it again also fires CheckedChanged, which enables the group
        /// again.
        /// </summary>
        private void chkInitialDelay_Click(object sender, EventArgs e)
        {
            if (chkInitialDelay.Checked == false)
            {
                if(((LantaDor.Sequence.eRefOption)cbInitPotOption.SelectedItem == LantaDor.Sequence.eRefOption.OCV) ||
                    ((LantaDor.Sequence.eRefOption)cbMidPotOption.SelectedItem == LantaDor.Sequence.eRefOption.OCV) ||
                    ((LantaDor.Sequence.eRefOption)cbFinalPotOption.SelectedItem == LantaDor.Sequence.eRefOption.OCV))
                {
                    chkInitialDelay.Checked = true;
                }
            }

            // 수정했을 때
            this.Changed(true);
        }
        /// <summary>
        /// Shared handler for every value box and for commits in every combo box wired in
        /// InitializeComponent; it only marks the form as changed.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            this.Changed(true);
        }
        #endregion
    }
}
