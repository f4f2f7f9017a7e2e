/*
 * Edits a GITT schedule. The constructors set the base-class fields (caption, file extension,
 * filter, sequence type); the constructor for a new schedule also creates and initializes its own
 * report and technique and picks a default filename. InitControl fills the combo boxes.
 * UpdateControl copies values between the controls and the TechGITT object in either direction.
 * SaveSchedule first pulls the control values into the technique, wraps it in a one-entry
 * SeqDataSet and writes that to FileName. The two SelectedIndexChanged handlers swap which input
 * boxes are shown, and the value-bearing controls mark the form as changed through Data_Changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;
using ScheduleEditor.CommClass;

using CommonLib;
using ScheduleEditor.Properties;


namespace ScheduleEditor.TechForm.Energy
{
    public partial class FormGITTTest : FormScheduleBase
    {
        /// <summary>
        /// Builds a brand-new schedule, so it creates its own TestReport and TechGITT instead of
        /// taking them from a SeqData.
        /// </summary>
        public FormGITTTest(int langidx, RangeItemSet rngitemset, bool canapply)
                : base(langidx, rngitemset)
        {
            InitializeComponent();

            _Caption = "GITT";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".gitt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);

            _SeqType = LantaDor.Sequence.eSeqType.GITT_Discharge;
            _TestReport = new LantaDor.Sequence.TestReport();
            _TechData = new TechGITT();

            seCommon.InitTestReport(_TestReport);
            seCommon.InitTechGITT((TechGITT)_TechData);
            // The folder name is the extension without its leading dot, so ".gitt" gives
            // schFolder\gitt, and CoFile is asked for an available name there.
            FileName = CoFile.GetAvailableFileName(string.Format(@"{0}\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt); //default filename

            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// No report or technique is created here; seqData is handed to the base constructor
        /// instead.
        /// </summary>
        public FormGITTTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply,
                         bool modifymode = false, bool viewmode = false, int channel = -1)
                :base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            InitializeComponent();

            _Caption = "GITT";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".gitt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);

            _SeqType = LantaDor.Sequence.eSeqType.GITT_Discharge;

            SetLanguage(langidx, canapply);
        }



        public override void SetChildLanguage(bool applyvisible)
        {
            // The caption is saved and restored because applying the language resources to the
            // whole form would replace it too.
            string _text = this.Text;

            CoCulture.SetLanguage<FormGITTTest>(this, _LanguageIndex, null);
            this.Text = _text;

            gbApplyChannel.Visible = applyvisible;
        }

        /// <summary>
        /// Only Save stays enabled and the parameters stay editable; loading, saving under a new
        /// name and applying to channels are off.
        /// </summary>
        protected override void SetModifyMode()
        {
            btnLoad.Enabled = false;
            btnSave.Enabled = true;
            btnSaveAs.Enabled = false;

            gbParam.Enabled = true;
            gbApplyChannel.Enabled = false;            
        }

        protected override void SetViewMode()
        {
            btnLoad.Enabled = false;
            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;

            gbParam.Enabled = false;
            gbApplyChannel.Enabled = false;
        }


        /// <summary>
        /// The time and C-rate boxes are moved onto the dV and current boxes, and the
        /// SelectedIndexChanged handlers show only one box of each pair at a time.
        /// </summary>
        protected override void InitControl()
        {
            //parameter position switch            
            tbRestLimitTime.Location = tbRestLimitdV.Location;
            tbCRate.Location = tbCurrent.Location;

            //comboBox items data source setting
            cbFirstStep.Items.Add(TechGITT.eControlStep.Constant_Discharge);
            cbFirstStep.Items.Add(TechGITT.eControlStep.Constant_Charge);

            cbIOption.Items.Add(TechGITT.eIOption.OCV);
            cbIOption.Items.Add(TechGITT.eIOption.CP);
            cbIOption.Items.Add(TechGITT.eIOption.NoReset_CP);
            cbIOption.Items.Add(TechGITT.eIOption.CR);

            // The rest limit type is stored and restored by list position cast to eRestLimitType,
            // so the order of RestLimitTypeStrings must match the enum values.
            cbRestLimitType.Items.AddRange(TechGITT.RestLimitTypeStrings);
            cbIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
        }

        

        /// <summary>
        /// With update true (the default), reads every control into the TechGITT; with false,
        /// writes the technique into the controls. Reading unboxes or casts each combo box's
        /// SelectedItem, so every combo box needs a selection before this runs.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            TechGITT technique = (TechGITT)_TechData;

            if (update)
            {
                technique.FirstStep = (TechGITT.eControlStep)cbFirstStep.SelectedItem;
                technique.Current = tbCurrent.Value;
                technique.CRate = tbCRate.Value;

                technique.IOption = (TechGITT.eIOption)cbIOption.SelectedItem;
                technique.Interval = tbInterval.Value;

                technique.RestLimitType = (TechGITT.eRestLimitType)(byte)cbRestLimitType.SelectedIndex;
                technique.RestLimitTime = tbRestLimitTime.Value;
                technique.RestLimitDeltaV = tbRestLimitdV.Value;
                technique.RestLimitDeltaT = tbRestLimitdT.Value;
                technique.ChargeLimit = tbChargeLimit.Value;
                technique.DischargeLimit = tbDischargeLimit.Value;
                technique.SamplePeriod = tbSamplePeriod.Value;

                technique.Segment = s1tbSegCount.Value;

                // The technique keeps the RangeItem's own Index, not its combo position;
                // GetCbCtrlIRangeIndex maps it back when loading.
                technique.IRangeIndex = ((RangeItem)cbIRange.SelectedItem).Index;     
            }
            else
            {
                cbFirstStep.SelectedItem = technique.FirstStep;
                tbCurrent.Value = technique.Current;
                tbCRate.Value = technique.CRate;

                cbIOption.SelectedItem = technique.IOption;
                tbInterval.Value = technique.Interval;

                cbRestLimitType.SelectedIndex = (int)technique.RestLimitType;
                tbRestLimitTime.Value = technique.RestLimitTime;
                tbRestLimitdV.Value = technique.RestLimitDeltaV;
                tbRestLimitdT.Value = technique.RestLimitDeltaT;
                tbChargeLimit.Value = technique.ChargeLimit;
                tbDischargeLimit.Value = technique.DischargeLimit;
                tbSamplePeriod.Value = technique.SamplePeriod;

                s1tbSegCount.Value = technique.Segment;

                cbIRange.SelectedIndex = GetCbCtrlIRangeIndex(technique.IRangeIndex);     
            }
        }

        /// <summary>
        /// Searches the combo items in order for the range with the given Index and returns its
        /// position; if none matches it returns 0, so the first range is selected. For example,
        /// items with Index 2, 5, 7 and irange 5 give 1.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            int index = 0;
            for (int i = 0; i < cbIRange.Items.Count; i++)
            {
                if (((RangeItem)cbIRange.Items[i]).Index == irange)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// 파일로 저장
        /// </summary>
        /// <returns></returns>
        protected override bool SaveSchedule()
        {
            try
            {
                // Pulls the on-screen values into _TechData first, so the file holds what the user
                // sees.
                UpdateControl();

                SeqData schdata = new SeqData();
                schdata.Type = _SeqType;
                schdata.Report = _TestReport;
                schdata.TechData = _TechData;
                // The converted schedule data is derived from the same technique, so both forms
                // are stored together.
                schdata.SchData = TechGITT.ConvertToSchData((TechGITT)_TechData);
                

                // The set holds just this one sequence.
                SeqDataSet _schset = new SeqDataSet(FileName, _RangeItemSet);
                _schset.SeqDataList.Add(schdata);

                if (!SeqDataSet.Save(FileName, _schset))
                {
                    _LastErrMsg = Resources.Save_Error;
                    return false;
                }
            }
            catch(Exception ex)
            {
                // Exceptions end the same way as a failed Save: false is returned and the message
                // is kept in _LastErrMsg.
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
                return false;
            }

            return true;
        }



        private void cbRestLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the time limit; any other index shows the dV and dT boxes instead.
            lblRestLimit.Text = (cbRestLimitType.SelectedIndex == 0) ? @"Time(s) :" : "|dV/dt|(V/s) :";
            tbRestLimitTime.Visible = cbRestLimitType.SelectedIndex == 0;
            tbRestLimitdV.Visible = cbRestLimitType.SelectedIndex != 0;
            tbRestLimitdT.Visible = cbRestLimitType.SelectedIndex != 0;
        }


        private void cbIOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only CR shows the C-rate box; the other options show the current box. UpdateControl
            // still saves both values, whichever box is shown.
            switch ((TechGITT.eIOption)cbIOption.SelectedItem)
            {
                case TechGITT.eIOption.OCV:
                case TechGITT.eIOption.CP:
                case TechGITT.eIOption.NoReset_CP:
                    tbCurrent.Visible = true;
                    tbCRate.Visible = false;
                    break;

                case TechGITT.eIOption.CR:
                    tbCurrent.Visible = false;
                    tbCRate.Visible = true;
                    break;
            }
        }


        /// <summary>
        /// Combo boxes reach here through SelectionChangeCommitted, which WinForms raises only for
        /// user selections, not for selections set in code.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            Changed(true);
        }
    }
}
