using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonLib;
using ScheduleEditor.CommClass;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.EAS;

using Prop = ScheduleEditor.Properties.Resources;

namespace ScheduleEditor.TechForm.Electroanalytical
{
	public partial class FormECCTest : FormScheduleBase
	{
        /// <summary>
        /// FormECCTest의 새 인스턴스 초기화, 새 시험조건 입력 모드
        /// </summary>
        /// <param name="langidx">설정된 언어(ComboBox Index)</param> 
        /// <param name="rngitemset">레인지 항목 콜렉션</param> 
        /// <param name="canapply">시작전압 적용 여부</param>
        public FormECCTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
			InitializeComponent();

            _Caption = "Chrono Coulometry";
            _SaveFileDlgCaption = string.Format(Prop.SaveFileDlgCaption, _Caption);
            _FileExt = ".ecct";
            _SaveFileFlt = string.Format(Prop.FileDlgFilter, _Caption, _FileExt);

            _SeqType = eSeqType.ECCT;
            _TestReport = new TestReport();
            // Only a new test creates and initializes its own report and technique data. When
            // editing, the base constructor takes these from the loaded SeqData.
            _TechData = new TechECC();

            seCommon.InitTestReport(_TestReport);
            seCommon.InitTechECC((TechECC)_TechData);

            // The default name is the first free file in a subfolder of the schedule folder named
            // after the extension without its dot. For example, ".ecct" gives the subfolder
            // "ecct".
            FileName = CoFile.GetAvailableFileName(string.Format(@"{0}\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);

            SetLanguage(langidx, canapply);
        }
        /// <summary>
        /// FormECCTest의 새 인스턴스 초기화, 기존 시험조건 불러오기 또는 수정
        /// </summary>
        /// <param name="filename">스케쥴 파일명</param>
        /// <param name="seqData">로드한 스케쥴</param>
        /// <param name="langidx">설정된 언어(ComboBox Index)</param> 
        /// <param name="rngitemset">레인지 항목 콜렉션</param> 
        /// <param name="canapply">시작전압 적용 여부</param>
        /// <param name="modifymode">스케쥴 수정 모드 유무</param>
        /// <param name="viewmode">스케쥴 조회 모드 유무</param>
		/// <param name="channel">시험 채널</param>
        public FormECCTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
			InitializeComponent();

            _Caption = "Chrono Coulometry";
            _SaveFileDlgCaption = string.Format(Prop.SaveFileDlgCaption, _Caption);
            _FileExt = ".ecct";
            _SaveFileFlt = string.Format(Prop.FileDlgFilter, _Caption, _FileExt);

            _SeqType = eSeqType.ECCT;

            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// 자식 컨트롤에 대한 언어를 설정한다.
        /// </summary>
        /// <param name="applyvisible">적용 채널 GroupBox의 표시 여부</param>
        public override void SetChildLanguage(bool applyvisible)
        {
            string oldtext = this.Text;
            CoCulture.SetLanguage<FormECCTest>(this, _LanguageIndex);
            // CoCulture.SetLanguage applies the localized resources to the whole form, which
            // includes the form caption. The caption saved before that call is put back so the
            // localized caption does not overwrite it.
            this.Text = oldtext;    //설정된 폼의 텍스트가 다시 변경되지 않도록 원래 텍스트로 설정

            gbApplyChannel.Visible = applyvisible;
        }
        /// <summary>
        /// 스케줄 수정 모드 설정
        /// </summary>
        protected override void SetModifyMode()
        {
            btnLoad.Enabled = false;
            btnSave.Enabled = true;
            btnSaveAs.Enabled = false;

            // In modify mode only the step parameters and Save stay usable. The rest and
            // deposition steps cannot be switched on or off or edited.
            chkInitialDelay.Enabled = false;
            chkDeposition.Enabled    = false;
            gbInitialDelay.Enabled = false;
            gbDeposition.Enabled    = false;
            gbParam.Enabled    = true;

            gbApplyChannel.Enabled = false;
        }
        /// <summary>
        /// 스케줄 보기 모드 설정
        /// </summary>
        protected override void SetViewMode()
        {
            btnLoad.Enabled = false;
            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            chkDeposition.Enabled    = false;
            gbInitialDelay.Enabled = false;
            gbDeposition.Enabled    = false;
            gbParam.Enabled    = false;

            gbApplyChannel.Enabled = false;
        }
        /// <summary>
        /// Text Box의 입력 형태를 설정한다.
        /// </summary>
        private void InitTimeText()
        {
            // The designer sets UnitTime to 0.01 on the three sampling period boxes and to 0 on
            // every other time box. Zeroing them here makes these boxes match the rest before they
            // are first used.
            s1TB_InitSampPeriod.UnitTime = 0;
            s1TB_MidSampPeriod.UnitTime = 0;
            s1TB_FinalSampPeriod.UnitTime = 0;
        }
        /// <summary>
        /// Control를 초기화한다.
        /// </summary>
        protected override void InitControl()
        {
            InitTimeText();

            // Each combo box is filled in this method, so UpdateControl(false) has to run after
            // it. If the boxes are still empty, selecting an item finds no match and the later
            // casts of SelectedItem fail.
            comboIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
            comboDepOption.Items.Add(eRefOption.Vref); comboDepOption.Items.Add(eRefOption.Voc);
            comboInitPotOption.Items.Add(eRefOption.Vref); comboInitPotOption.Items.Add(eRefOption.Voc);
            comboMidPotOption.Items.Add(eRefOption.Vref); comboMidPotOption.Items.Add(eRefOption.Voc);
            comboFinalPotOption.Items.Add(eRefOption.Vref); comboFinalPotOption.Items.Add(eRefOption.Voc);
        }
        /// <summary>
        /// Control의 상태를 수정한다.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            TechECC techECC = (TechECC)_TechData;
            if (update)
            {
                techECC.InitialDelay.Enable = chkInitialDelay.Checked;
                techECC.InitialDelay.Duration = s1TB_InitDuration.TimeValue;
                techECC.InitialDelay.Stability = s1TB_InitStability.Value;
                techECC.Deposition.Enable = chkDeposition.Checked;
                techECC.Deposition.Potential = s1TB_DepPotential.Value;
                // If an option combo has no selection, SelectedItem is null and unboxing it to
                // eRefOption throws. UpdateControl(false) must therefore set a value in every
                // option combo before a save.
                techECC.Deposition.Option = (eRefOption)comboDepOption.SelectedItem;
                techECC.Deposition.Duration = s1TB_DepDuration.TimeValue;
                techECC.QuietTime = s1TB_QuietTime.TimeValue;
                techECC.InitPotential = s1TB_InitPot.Value;
                techECC.InitOption = (eRefOption)comboInitPotOption.SelectedItem;
                techECC.InitDuration = s1TB_InitPDuration.TimeValue;
                techECC.InitSamplePeriod = s1TB_InitSampPeriod.TimeValue;
                techECC.MidPotential = s1TB_MidPot.Value;
                techECC.MidOption = (eRefOption)comboMidPotOption.SelectedItem;
                techECC.MidDuration = s1TB_MidPDuration.TimeValue;
                techECC.MidSamplePeriod = s1TB_MidSampPeriod.TimeValue;
                techECC.FinalPotential = s1TB_FinalPot.Value;
                techECC.FinalOption = (eRefOption)comboFinalPotOption.SelectedItem;
                techECC.FinalDuration = s1TB_FinalPDuration.TimeValue;
                techECC.FinalSamplePeriod = s1TB_FinalSampPeriod.TimeValue;
                techECC.LimitCurrent = s1TB_LimitI.Value;
                // This line throws if no range is selected or if _RangeItemSet is empty. The
                // exception is caught in SaveSchedule.
                techECC.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
            }
            else
            {
                chkInitialDelay.Checked = techECC.InitialDelay.Enable;
                s1TB_InitDuration.TimeValue = techECC.InitialDelay.Duration;
                s1TB_InitStability.Value = techECC.InitialDelay.Stability;
                chkDeposition.Checked = techECC.Deposition.Enable;
                s1TB_DepPotential.Value = techECC.Deposition.Potential;
                comboDepOption.SelectedItem = techECC.Deposition.Option;
                s1TB_DepDuration.TimeValue = techECC.Deposition.Duration;
                s1TB_QuietTime.TimeValue = techECC.QuietTime;
                s1TB_InitPot.Value = techECC.InitPotential;
                comboInitPotOption.SelectedItem = techECC.InitOption;
                s1TB_InitPDuration.TimeValue = techECC.InitDuration;
                s1TB_InitSampPeriod.TimeValue = techECC.InitSamplePeriod;
                s1TB_MidPot.Value = techECC.MidPotential;
                comboMidPotOption.SelectedItem = techECC.MidOption;
                s1TB_MidPDuration.TimeValue = techECC.MidDuration;
                s1TB_MidSampPeriod.TimeValue = techECC.MidSamplePeriod;
                s1TB_FinalPot.Value = techECC.FinalPotential;
                comboFinalPotOption.SelectedItem = techECC.FinalOption;
                s1TB_FinalPDuration.TimeValue = techECC.FinalDuration;
                s1TB_FinalSampPeriod.TimeValue = techECC.FinalSamplePeriod;
                s1TB_LimitI.Value = techECC.LimitCurrent;
                // Range indices in the file are matched by RangeItem.Index, not by list position.
                // An index that is no longer in the list falls back to the first entry.
                comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(techECC.IRangeIndex);
            }
        }
        /// <summary>
        /// 스케줄을 파일에 저장한다.
        /// </summary>
        /// <returns>성공 여부</returns>
        protected override bool SaveSchedule()
        {
            //1. Update from control
            //2. Create SeqData
            //3. Create SeqDataSet
            //4. Save to file

            try
            {
                // Control values are copied into _TechData first, so the schedule built below
                // comes from what is currently on screen and not from the data as it was loaded.
                this.UpdateControl();

                SeqData seqData = new SeqData();
                seqData.Type = _SeqType;
                seqData.Report = _TestReport;
                seqData.TechData = _TechData;
                // SchData is built from the same TechECC object that is stored as TechData. This
                // keeps the two parts of the file consistent with each other.
                seqData.SchData = TechECC.ConvertToSchData((TechECC)this._TechData);
                // Every save writes a new set holding only this one test. Any other entries the
                // file held are replaced.
                SeqDataSet seqDataSet = new SeqDataSet(FileName, _RangeItemSet);
                seqDataSet.SeqDataList.Add(seqData);

                if (!SeqDataSet.Save(FileName, seqDataSet))  //Save File
                {
                    _LastErrMsg = Prop.Save_Error;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception raised while reading controls or writing the file is turned into a
                // false result. The message is kept in _LastErrMsg for the caller.
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Prop.Save_Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// IR Range Combo Box의 Index를 반환한다.
        /// </summary>
        /// <param name="irange">IR Range Index</param>
        /// <returns>IR Range Combo Box Index</returns>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            // The default of 0 is returned when nothing matches, so an unknown index always
            // selects the first combo item. If the list is empty, this gives index 0 for an empty
            // combo box.
            int ret = 0;
            for (int i = 0; i < comboIRange.Items.Count; i++)
            {
                if (((RangeItem)comboIRange.Items[i]).Index == irange)
                {
                    ret = i;
                    break;
                }
            }

            return ret;
        }
        /// <summary>
        /// 초기 지연 확인 시, 상태 변화에 따라 초기 지연 매개변수의 컨트롤을 활성화/비활성화 시킨다.
        /// </summary>
        /// <param name="sender">이벤트 발생 개체</param>
        /// <param name="e">이벤트</param>
        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            // In view or modify mode the group stays disabled whatever the check state. Without
            // this, loading data that sets Checked would enable the group again.
            if (!_View && !_Modify)
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            else
                gbInitialDelay.Enabled = false;
        }
        /// <summary>
        /// 전착 상태 유지 확인 시, 상태 변화에 따라 전착 상태 유지 매개변수의 컨트롤을 활성화/비활성화 시킨다.
        /// </summary>
        /// <param name="sender">이벤트 발생 개체</param>
        /// <param name="e">이벤트</param>
        private void chkDeposition_CheckedChanged(object sender, EventArgs e)
        {
            // This follows the same rule as the initial delay group, so loading a schedule cannot
            // re-enable this group in view or modify mode.
            if (!_View && !_Modify)
                gbDeposition.Enabled = chkDeposition.Checked;
            else
                gbDeposition.Enabled = false;
        }
        /// <summary>
        /// 기술 parameter 값에서 발생하는 이벤트를 처리한다.
        /// </summary>
        /// <param name="sender">이벤트 발생 개체</param>
        /// <param name="e">이벤트</param>
        private void Data_Changed(object sender, EventArgs e)
        {
            // Combo boxes raise this only on SelectionChangeCommitted, which fires only for a
            // user's choice. Setting values from code in UpdateControl(false) therefore does not
            // mark the schedule as changed.
            Changed(true);
        }
	}
}
