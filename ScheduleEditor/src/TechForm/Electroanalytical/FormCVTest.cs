/*
 * Edits one cyclic voltammetry technique whose settings live in a TechCV held in _TechData, with
 * the form's controls mirroring its fields. The first constructor starts a new schedule with a
 * defaulted report and technique; the second passes loaded sequence data to the base form.
 * InitControl fills the combo boxes before UpdateControl selects items in them. UpdateControl
 * copies values between the controls and the TechCV in either direction. SaveSchedule pulls the
 * control values in, checked beforehand by CheckError, and writes them as a single-item
 * SeqDataSet, while input edits reach Changed through Data_Changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ScheduleEditor.CommClass;
using LantaDor.Sequence.Technique.BAT;
using LantaDor.Sequence;
using ScheduleEditor.Properties;
using CommonLib;
using LantaDor.Sequence.Schedule;




namespace ScheduleEditor.TechForm.Electroanalytical
{
	public partial class FormCVTest : FormScheduleBase
	{
		/// <summary>
		/// New-schedule path: this constructor creates and defaults _TestReport and _TechData
		/// itself before picking a file name.
		/// </summary>
		public FormCVTest(int langidx, RangeItemSet rngitemset, bool canapply)
			: base(langidx, rngitemset)
		{
			InitializeComponent();
			_Caption = "Cyclic Voltammetry";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".cvt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
			_SeqType = eSeqType.CV_TECH;
			_TestReport = new LantaDor.Sequence.TestReport();
			_TechData = new TechCV();

            seCommon.InitTestReport(_TestReport);
			seCommon.InitTechCV((TechCV)_TechData);

            // Remove(0, 1) drops the leading dot, so ".cvt" becomes "cvt" and the base path
            // becomes schFolder\cvt with extension ".cvt".
            FileName = CoFile.GetAvailableFileName(string.Format("{0}\\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);

			SetLanguage(langidx, canapply);
		}

		/// <summary>
		/// Load path: the report and technique data come in through seqData and the base
		/// constructor, so none are created here.
		/// </summary>
		public FormCVTest(string filename, LantaDor.Sequence.Schedule.SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
			: base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
		{
			InitializeComponent();
			_Caption = "Cyclic Voltammetry";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".cvt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
			_SeqType = eSeqType.CV_TECH;

			SetLanguage(langidx, canapply);
		}

		/// <summary>
		/// The title is saved first because SetLanguage reapplies the localized resources, which
		/// would replace the current Text.
		/// </summary>
		public override void SetChildLanguage(bool applyvisible)
		{
			string newTitle = this.Text;

			CoCulture.SetLanguage<FormCVTest>(this, _LanguageIndex);

			Text = newTitle;
			gbApplyChannel.Visible = applyvisible;
		}

		/// <summary>
		/// In modify mode only the parameter group and Save stay usable; the delay and deposition
		/// steps cannot be switched or edited.
		/// </summary>
		protected override void SetModifyMode()
		{
			btnLoad.Enabled = false;
			btnSave.Enabled = true;
			btnSaveAs.Enabled = false;
			chkInitialDelay.Enabled = false;
			chkDeposition.Enabled = false;
			gbInitialDelay.Enabled = false;
			gbDeposition.Enabled = false;
			gbParam.Enabled = true;
			gbApplyChannel.Enabled = false;
		}

		protected override void SetViewMode()
		{
			btnLoad.Enabled = false;
			btnSave.Enabled = false;
			btnSaveAs.Enabled = false;
			chkInitialDelay.Enabled = false;
			chkDeposition.Enabled = false;
			gbInitialDelay.Enabled = false;
			gbDeposition.Enabled = false;
			gbParam.Enabled = false;
			gbApplyChannel.Enabled = false;
		}

		private void InitTimeText()
		{
            s1TB_InitDuration.UnitTime = 0;
            s1TB_DepDuration.UnitTime = 0;
            s1TB_QuietTime.UnitTime = 0;
		}

		/// <summary>
		/// Each option combo gets Vref then Voc in the same order, so equal SelectedIndex values
		/// mean the same reference option, which CheckError relies on.
		/// </summary>
		protected override void InitControl()
		{
			InitTimeText();

			comboIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
			comboDepOption.Items.Add(eRefOption.Vref);
			comboDepOption.Items.Add(eRefOption.Voc);
			comboInitPotOption.Items.Add(eRefOption.Vref);
			comboInitPotOption.Items.Add(eRefOption.Voc);
			comboMidPotOption.Items.Add(eRefOption.Vref);
			comboMidPotOption.Items.Add(eRefOption.Voc);
			comboFinalPotOption.Items.Add(eRefOption.Vref);
			comboFinalPotOption.Items.Add(eRefOption.Voc);
		}

		/// <summary>
		/// With update true, control values are written into the TechCV; with false, the TechCV is
		/// shown in the controls. Each option combo and the current range combo need a selected
		/// item when writing, since SelectedItem is cast directly.
		/// </summary>
		protected override void UpdateControl(bool update = true)
		{
			TechCV tech = (TechCV)_TechData;

			if (update)
			{
				tech.InitialDelay.Enable = chkInitialDelay.Checked;
                tech.InitialDelay.Duration = s1TB_InitDuration.TimeValue;
				tech.InitialDelay.Stability = s1TB_InitStability.Value;

				tech.Deposition.Enable = chkDeposition.Checked;
				tech.Deposition.Potential = s1TB_DepPotential.Value;
				tech.Deposition.Option = (eRefOption)comboDepOption.SelectedItem;
                tech.Deposition.Duration = s1TB_DepDuration.TimeValue;

                tech.QuietTime = s1TB_QuietTime.TimeValue;

				tech.InitPotential = s1TB_InitPot.Value;
				tech.InitOption = (eRefOption)comboInitPotOption.SelectedItem;
				tech.MidPotential = s1TB_MidPot.Value;
				tech.MidOption = (eRefOption)comboMidPotOption.SelectedItem;
				tech.FinalPotential = s1TB_FinalPot.Value;
				tech.FinalOption = (eRefOption)comboFinalPotOption.SelectedItem;
				tech.ScanRate = s1TB_ScanRate.Value;
				tech.Segment = s1tbSegCount.Value;
				tech.SamplePeriod = s1TB_SampPeriod.Value;
				tech.LimitCurrent = s1TB_LimitI.Value;

				// The range's own Index is stored, not its position in the combo;
				// GetCbCtrlIRangeIndex maps it back when loading.
				tech.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
			}
			else
			{
				chkInitialDelay.Checked = tech.InitialDelay.Enable;
                s1TB_InitDuration.TimeValue = tech.InitialDelay.Duration;
				s1TB_InitStability.Value = tech.InitialDelay.Stability;

				chkDeposition.Checked = tech.Deposition.Enable;
				s1TB_DepPotential.Value = tech.Deposition.Potential;
				comboDepOption.SelectedItem = tech.Deposition.Option;
				s1TB_DepDuration.TimeValue = tech.Deposition.Duration;

				s1TB_QuietTime.TimeValue = tech.QuietTime;

				s1TB_InitPot.Value = tech.InitPotential;
				comboInitPotOption.SelectedItem = tech.InitOption;
				s1TB_MidPot.Value = tech.MidPotential;
				comboMidPotOption.SelectedItem = tech.MidOption;
				s1TB_FinalPot.Value = tech.FinalPotential;
				comboFinalPotOption.SelectedItem = tech.FinalOption;
				s1TB_ScanRate.Value = tech.ScanRate;
				s1tbSegCount.Value = tech.Segment;
				s1TB_SampPeriod.Value = tech.SamplePeriod;
				s1TB_LimitI.Value = tech.LimitCurrent;

				comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(tech.IRangeIndex);
			}
		}

		/// <summary>
		/// Linear search for the combo position whose RangeItem.Index matches. Example: items with
		/// Index 2, 5, 7 and irange 5 give 1; no match gives 0, the first item.
		/// </summary>
		private int GetCbCtrlIRangeIndex(int irange)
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

		protected override bool SaveSchedule()
		{
			try
			{				
				// Controls are copied into _TechData first, so ConvertToSchData works on the
				// values currently shown.
				UpdateControl();

                SeqData seqData = new SeqData();
				seqData.Type = _SeqType;
				seqData.Report = _TestReport;
				seqData.TechData = _TechData;				
                seqData.SchData = TechCV.ConvertToSchData((TechCV)_TechData);

                SeqDataSet seqDataSet = new SeqDataSet(FileName, _RangeItemSet);
				seqDataSet.SeqDataList.Add(seqData);
				if (SeqDataSet.Save(FileName, seqDataSet) == false)
				{
					_LastErrMsg = Resources.Save_Error;
					return false;
				}
			}
			catch (Exception ex)
			{
				// An exception's message is prefixed to the generic save error; either failure
				// path leaves its text in _LastErrMsg and returns false.
				_LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true when an error is found. Example: mid 0.5 on Vref and final 0.5 on Vref
		/// fails; the same values with final on Voc pass, because the indices differ. The
		/// comparisons use exact equality.
		/// </summary>
		protected override bool CheckError()
		{
			if (s1TB_MidPot.Value == s1TB_FinalPot.Value && comboMidPotOption.SelectedIndex == comboFinalPotOption.SelectedIndex)
			{
				_LastErrMsg = Resources.MsgCheckError0;
				return true;
			}

			if (s1TB_ScanRate.Value == 0)
			{
				_LastErrMsg = Resources.MsgScanRateZero;
				return true;
			}
			return false;
		}

		private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
		{
			// The group follows its check box only outside view and modify modes; otherwise it
			// stays disabled even when checked.
			if (_View == false && _Modify == false)
				gbInitialDelay.Enabled = chkInitialDelay.Checked;
			else
				gbInitialDelay.Enabled = false;
		}

		private void chkDeposition_CheckedChanged(object sender, EventArgs e)
		{
			if (_View == false && _Modify == false)
				gbDeposition.Enabled = chkDeposition.Checked;
			else
				gbDeposition.Enabled = false;
		}

		private void Data_Changed(object sender, EventArgs e)
		{
			Changed();
		}
	}
}
