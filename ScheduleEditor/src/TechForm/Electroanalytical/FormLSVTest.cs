/*
 * Edits one linear sweep voltammetry technique (an optional initial delay, an optional deposition
 * step, then the sweep parameters) and saves it as a sequence file holding a single entry.
 * UpdateControl moves values between the controls and the TechLSV object kept in _TechData: when
 * update is true it copies controls into the data, and when false it copies the data into the
 * controls. UpdateControl(false) can select combo items only after InitControl has filled the
 * lists. SaveSchedule refreshes _TechData from the controls, then writes the report, the technique
 * object and the schedule data converted from it under FileName. User edits reach Data_Changed,
 * which calls Changed(true), and the two step checkboxes enable or disable their group boxes
 * according to the view and modify flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ScheduleEditor.CommClass;
using ScheduleEditor.Properties;
using CommonLib;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.EAS;

namespace ScheduleEditor.TechForm.Electroanalytical
{
	public class FormLSVTest : FormScheduleBase
	{
		private IContainer components;

		private GroupBox gbInitialDelay;

		private ExpTextBox s1TB_InitStability;

		private Label label1;

		private Label label2;

		private GroupBox gbDeposition;

		private ComboBox comboDepOption;

		private ExpTextBox s1TB_DepPotential;

		private Label label3;

		private Label label4;

		private GroupBox gbParam;

		private ComboBox comboInitPotOption;

		private ExpTextBox s1TB_InitPot;

		private Label label6;

		private Label label7;

		private ComboBox comboFinalPotOption;

		private ExpTextBox s1TB_FinalPot;

		private Label label8;

		private Label label9;

		private ExpTextBox s1TB_ScanRate;

		private ComboBox comboIRange;

		private ExpTextBox s1TB_LimitI;

		private ExpTextBox s1TB_SampPeriod;

		private Label label12;

		private Label label11;

		/// <summary>
		/// Duration boxes are read and written through TimeValue as TimeSpan values;
		/// InitializeComponent gives them a minimum of zero.
		/// </summary>
		private MultiTextBox s1TB_InitDuration;

		private MultiTextBox s1TB_DepDuration;

		private MultiTextBox s1TB_QuietTime;

		private Label label13;

		private CheckBox checkAuto;

		private CheckBox chkInitialDelay;

		private CheckBox chkDeposition;

		/// <summary>
		/// Creates a new schedule; canapply is passed on to SetLanguage.
		/// </summary>
		public FormLSVTest(int langidx, RangeItemSet rngitemset, bool canapply)
			: base(langidx, rngitemset)
		{
			InitializeComponent();
			_Caption = "Linear Sweep Voltammetry";
			// The caption is inserted into the localized templates, so the dialog title and the
			// filter both name "Linear Sweep Voltammetry".
			_SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
			_FileExt = ".lsvt";
			_SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
			_SeqType = eSeqType.Electroanalytical;
			_TestReport = new TestReport();
			// A new schedule starts from the default report and LSV data. The file-based
			// constructor leaves these to the base class.
			_TechData = new TechLSV();
			seCommon.InitTestReport(_TestReport);
			seCommon.InitTechLSV((TechLSV)_TechData);
			// Picks a free file name in the schedule folder, in a subfolder named after the
			// extension without its dot, for example "lsvt".
			FileName = CoFile.GetAvailableFileName(string.Format("{0}\\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);
			SetLanguage(langidx, canapply);
		}

		/// <summary>
		/// Opens an existing schedule; seqData, the file name, the channel and the modify and view
		/// flags all go to the base constructor.
		/// </summary>
		public FormLSVTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
			: base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
		{
			InitializeComponent();
			_Caption = "Linear Sweep Voltammetry";
			_SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
			_FileExt = ".lsvt";
			_SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
			_SeqType = eSeqType.Electroanalytical;
			SetLanguage(langidx, canapply);
		}

		public override void SetChildLanguage(bool applyvisible)
		{
			// The caption is saved and put back because applying the localized resources would
			// reset Text.
			string text = Text;
			CoCulture.SetLanguage<FormLSVTest>(this, _LanguageIndex, null);
			Text = text;
			// The channel-apply group is shown or hidden according to applyvisible after the
			// resources are applied.
			gbApplyChannel.Visible = applyvisible;
		}

		/// <summary>
		/// Modify mode allows only the sweep parameters to be edited; the step toggles, the groups
		/// and channel apply stay locked.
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

		/// <summary>
		/// Every button, toggle and group is disabled, so nothing can be edited or saved.
		/// </summary>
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

		protected override void InitControl()
		{
			// The combo holds the RangeItem objects themselves, which is why UpdateControl can
			// cast SelectedItem back to RangeItem.
			comboIRange.Items.AddRange(base._RangeItemSet.RangeItemList.ToArray());
			// The option combos hold boxed eRefOption values, so a cast of SelectedItem returns
			// the enum, and assigning an enum to SelectedItem selects the matching entry.
			comboDepOption.Items.Add(eRefOption.REF);
			comboDepOption.Items.Add(eRefOption.OCP);
			comboInitPotOption.Items.Add(eRefOption.REF);
			comboInitPotOption.Items.Add(eRefOption.OCP);
			comboFinalPotOption.Items.Add(eRefOption.REF);
			comboFinalPotOption.Items.Add(eRefOption.OCP);
		}

		protected override void UpdateControl(bool update = true)
		{
			TechLSV techLSV = (TechLSV)_TechData;
			if (update)
			{
				techLSV.InitialDelay.Enable = chkInitialDelay.Checked;
				techLSV.InitialDelay.Duration = s1TB_InitDuration.TimeValue;
				techLSV.InitialDelay.Stability = s1TB_InitStability.Value;
				techLSV.Deposition.Enable = chkDeposition.Checked;
				techLSV.Deposition.Potential = s1TB_DepPotential.Value;
				// These casts expect every combo to have a selection; a null SelectedItem would
				// throw, and SaveSchedule turns that into a save error.
				techLSV.Deposition.Option = (eRefOption)comboDepOption.SelectedItem;
				techLSV.Deposition.Duration = s1TB_DepDuration.TimeValue;
				techLSV.QuietTime = s1TB_QuietTime.TimeValue;
				techLSV.InitPotential = s1TB_InitPot.Value;
				techLSV.InitOption = (eRefOption)comboInitPotOption.SelectedItem;
				techLSV.FinalPotential = s1TB_FinalPot.Value;
				techLSV.FinalOption = (eRefOption)comboFinalPotOption.SelectedItem;
				techLSV.ScanRate = s1TB_ScanRate.Value;
				techLSV.SamplePeriod = s1TB_SampPeriod.Value;
				techLSV.LimitCurrent = s1TB_LimitI.Value;
				// The stored value is the RangeItem's own Index, not the combo position;
				// GetCbCtrlIRangeIndex reverses this on load.
				techLSV.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
			}
			else
			{
				// Setting Checked raises CheckedChanged when the value differs, so loading also
				// updates whether the group boxes are enabled.
				chkInitialDelay.Checked = techLSV.InitialDelay.Enable;
				s1TB_InitDuration.TimeValue = techLSV.InitialDelay.Duration;
				s1TB_InitStability.Value = techLSV.InitialDelay.Stability;
				chkDeposition.Checked = techLSV.Deposition.Enable;
				s1TB_DepPotential.Value = techLSV.Deposition.Potential;
				comboDepOption.SelectedItem = techLSV.Deposition.Option;
				s1TB_DepDuration.TimeValue = techLSV.Deposition.Duration;
				s1TB_QuietTime.TimeValue = techLSV.QuietTime;
				s1TB_InitPot.Value = techLSV.InitPotential;
				comboInitPotOption.SelectedItem = techLSV.InitOption;
				s1TB_FinalPot.Value = techLSV.FinalPotential;
				comboFinalPotOption.SelectedItem = techLSV.FinalOption;
				s1TB_ScanRate.Value = techLSV.ScanRate;
				s1TB_SampPeriod.Value = techLSV.SamplePeriod;
				s1TB_LimitI.Value = techLSV.LimitCurrent;
				// Setting SelectedIndex does not raise SelectionChangeCommitted, so loading values
				// here does not mark the form as changed.
				comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(techLSV.IRangeIndex);
			}
		}

		/// <summary>
		/// Maps a stored range index to its position in the combo box, because the list order need
		/// not match RangeItem.Index. If the index is not in the list, the first item is chosen.
		/// </summary>
		private int GetCbCtrlIRangeIndex(int irange)
		{
			// Example: for items with Index 3, 5 and 7, irange 5 returns position 1 and irange 9
			// returns 0. With an empty list the result is also 0, and setting SelectedIndex to
			// that position would throw.
			int result = 0;
			for (int i = 0; i < comboIRange.Items.Count; i++)
			{
				if (((RangeItem)comboIRange.Items[i]).Index == irange)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		protected override bool SaveSchedule()
		{
			try
			{
				// The controls have to be copied into _TechData first, because the schedule
				// conversion below reads only _TechData.
				UpdateControl();
				SeqData seqData = new SeqData();
				seqData.Type = _SeqType;
				seqData.Report = _TestReport;
				seqData.TechData = _TechData;
				// Both the technique object and the schedule data built from it are stored, and
				// they come from the same object, so they match in the saved file.
				seqData.SchData = TechLSV.ConvertToSchData((TechLSV)_TechData);
				// The set holds exactly one SeqData, built with the current range set.
				SeqDataSet seqDataSet = new SeqDataSet(FileName, _RangeItemSet);
				seqDataSet.SeqDataList.Add(seqData);
				// A false return from Save and a thrown exception both end with _LastErrMsg set
				// and false returned. Only the thrown case puts the exception message in front.
				if (!SeqDataSet.Save(FileName, seqDataSet))
				{
					_LastErrMsg = Resources.Save_Error;
					return false;
				}
			}
			catch (Exception ex)
			{
				_LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when an error is found, after putting its message in _LastErrMsg; false
		/// means the values passed.
		/// </summary>
		protected override bool CheckError()
		{
			// Equal start and end values only count as an error when both use the same reference
			// option, since a REF potential and an OCP potential with the same number still give a
			// nonzero sweep.
			if (s1TB_InitPot.Value == s1TB_FinalPot.Value && comboInitPotOption.SelectedIndex == comboFinalPotOption.SelectedIndex)
			{
				_LastErrMsg = Resources.MsgCheckError0;
				return true;
			}
			// The scan rate box has a minimum of 0, so zero is the only invalid value that can
			// reach this check. A zero rate would mean a sweep that never ends.
			if (s1TB_ScanRate.Value == 0.0)
			{
				_LastErrMsg = Resources.MsgScanRateZero;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs on every change to Checked, including changes made by UpdateControl, not only on
		/// user clicks.
		/// </summary>
		private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
		{
			// In view and modify modes the groups stay disabled whatever the checkbox shows, so
			// loading a checked value cannot unlock them.
			if (!_View && !_Modify)
			{
				gbInitialDelay.Enabled = chkInitialDelay.Checked;
			}
			else
			{
				gbInitialDelay.Enabled = false;
			}
		}

		private void chkDeposition_CheckedChanged(object sender, EventArgs e)
		{
			if (!_View && !_Modify)
			{
				gbDeposition.Enabled = chkDeposition.Checked;
			}
			else
			{
				gbDeposition.Enabled = false;
			}
		}

		/// <summary>
		/// Wired to ValueChanged on the text boxes, SelectionChangeCommitted on the combos and
		/// Click on the checkboxes. Click and SelectionChangeCommitted are raised by user actions,
		/// not by setting Checked or SelectedIndex in code, so loading through those controls does
		/// not mark the form as changed.
		/// </summary>
		private void Data_Changed(object sender, EventArgs e)
		{
			Changed(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies the localized layout from resources and wires the events.
		/// Layout is suspended until every control has been added, then resumed. The scan rate box
		/// gets a minimum of 0, and the three duration boxes are TimeSpan boxes limited to the
		/// range from zero up to TimeSpan's maximum.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleEditor.TechForm.Electroanalytical.FormLSVTest));
			this.gbInitialDelay = new System.Windows.Forms.GroupBox();
			this.s1TB_InitDuration = new CommonLib.MultiTextBox();
			this.s1TB_InitStability = new CommonLib.ExpTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.gbDeposition = new System.Windows.Forms.GroupBox();
			this.s1TB_DepDuration = new CommonLib.MultiTextBox();
			this.comboDepOption = new System.Windows.Forms.ComboBox();
			this.s1TB_DepPotential = new CommonLib.ExpTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.gbParam = new System.Windows.Forms.GroupBox();
			this.checkAuto = new System.Windows.Forms.CheckBox();
			this.s1TB_QuietTime = new CommonLib.MultiTextBox();
			this.comboIRange = new System.Windows.Forms.ComboBox();
			this.comboFinalPotOption = new System.Windows.Forms.ComboBox();
			this.s1TB_LimitI = new CommonLib.ExpTextBox();
			this.s1TB_SampPeriod = new CommonLib.ExpTextBox();
			this.s1TB_ScanRate = new CommonLib.ExpTextBox();
			this.s1TB_FinalPot = new CommonLib.ExpTextBox();
			this.comboInitPotOption = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.s1TB_InitPot = new CommonLib.ExpTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.chkInitialDelay = new System.Windows.Forms.CheckBox();
			this.chkDeposition = new System.Windows.Forms.CheckBox();
			this.gbApplyChannel.SuspendLayout();
			this.gbInitialDelay.SuspendLayout();
			this.gbDeposition.SuspendLayout();
			this.gbParam.SuspendLayout();
			this.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnSaveAs, "btnSaveAs");
			componentResourceManager.ApplyResources(this.btnTestInfo, "btnTestInfo");
			componentResourceManager.ApplyResources(this.btnLoad, "btnLoad");
			componentResourceManager.ApplyResources(this.gbApplyChannel, "gbApplyChannel");
			componentResourceManager.ApplyResources(this.tbApplyChRange, "tbApplyChRange");
			componentResourceManager.ApplyResources(this.radio_range, "radio_range");
			componentResourceManager.ApplyResources(this.radio_all, "radio_all");
			componentResourceManager.ApplyResources(this.btnChannelApply, "btnChannelApply");
			componentResourceManager.ApplyResources(this.btnSave, "btnSave");
			componentResourceManager.ApplyResources(this.gbInitialDelay, "gbInitialDelay");
			this.gbInitialDelay.Controls.Add(this.s1TB_InitDuration);
			this.gbInitialDelay.Controls.Add(this.s1TB_InitStability);
			this.gbInitialDelay.Controls.Add(this.label2);
			this.gbInitialDelay.Controls.Add(this.label1);
			this.gbInitialDelay.Name = "gbInitialDelay";
			this.gbInitialDelay.TabStop = false;
			componentResourceManager.ApplyResources(this.s1TB_InitDuration, "s1TB_InitDuration");
			this.s1TB_InitDuration.DoubleMax = double.MaxValue;
			this.s1TB_InitDuration.DoubleMin = double.MinValue;
			this.s1TB_InitDuration.DoublePoint = 2;
			this.s1TB_InitDuration.DoubleValue = 0.0;
			this.s1TB_InitDuration.IntMax = 2147483647;
			this.s1TB_InitDuration.IntMin = -2147483648;
			this.s1TB_InitDuration.IntValue = 1;
			this.s1TB_InitDuration.Name = "s1TB_InitDuration";
			this.s1TB_InitDuration.SIPoint = 2;
			this.s1TB_InitDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.TimeSpan;
			this.s1TB_InitDuration.TextType = CommonLib.MultiTextBox.eTextType.Time;
			this.s1TB_InitDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_InitDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
			this.s1TB_InitDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
			this.s1TB_InitDuration.Unit = "";
			this.s1TB_InitDuration.UnitTime = 0.0;
			this.s1TB_InitDuration.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.s1TB_InitStability, "s1TB_InitStability");
			this.s1TB_InitStability.Maximum = double.PositiveInfinity;
			this.s1TB_InitStability.Minimum = double.NegativeInfinity;
			this.s1TB_InitStability.Name = "s1TB_InitStability";
			this.s1TB_InitStability.Value = 0.0;
			this.s1TB_InitStability.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.gbDeposition, "gbDeposition");
			this.gbDeposition.Controls.Add(this.s1TB_DepDuration);
			this.gbDeposition.Controls.Add(this.comboDepOption);
			this.gbDeposition.Controls.Add(this.s1TB_DepPotential);
			this.gbDeposition.Controls.Add(this.label3);
			this.gbDeposition.Controls.Add(this.label4);
			this.gbDeposition.Name = "gbDeposition";
			this.gbDeposition.TabStop = false;
			componentResourceManager.ApplyResources(this.s1TB_DepDuration, "s1TB_DepDuration");
			this.s1TB_DepDuration.DoubleMax = double.MaxValue;
			this.s1TB_DepDuration.DoubleMin = double.MinValue;
			this.s1TB_DepDuration.DoublePoint = 2;
			this.s1TB_DepDuration.DoubleValue = 0.0;
			this.s1TB_DepDuration.IntMax = 2147483647;
			this.s1TB_DepDuration.IntMin = -2147483648;
			this.s1TB_DepDuration.IntValue = 1;
			this.s1TB_DepDuration.Name = "s1TB_DepDuration";
			this.s1TB_DepDuration.SIPoint = 2;
			this.s1TB_DepDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.TimeSpan;
			this.s1TB_DepDuration.TextType = CommonLib.MultiTextBox.eTextType.Time;
			this.s1TB_DepDuration.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_DepDuration.TimeMin = System.TimeSpan.Parse("00:00:00");
			this.s1TB_DepDuration.TimeValue = System.TimeSpan.Parse("00:00:00");
			this.s1TB_DepDuration.Unit = "";
			this.s1TB_DepDuration.UnitTime = 0.0;
			this.s1TB_DepDuration.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.comboDepOption, "comboDepOption");
			this.comboDepOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDepOption.FormattingEnabled = true;
			this.comboDepOption.Name = "comboDepOption";
			this.comboDepOption.SelectionChangeCommitted += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.s1TB_DepPotential, "s1TB_DepPotential");
			this.s1TB_DepPotential.Maximum = double.PositiveInfinity;
			this.s1TB_DepPotential.Minimum = double.NegativeInfinity;
			this.s1TB_DepPotential.Name = "s1TB_DepPotential";
			this.s1TB_DepPotential.Value = 0.0;
			this.s1TB_DepPotential.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			componentResourceManager.ApplyResources(this.gbParam, "gbParam");
			this.gbParam.Controls.Add(this.checkAuto);
			this.gbParam.Controls.Add(this.s1TB_QuietTime);
			this.gbParam.Controls.Add(this.comboIRange);
			this.gbParam.Controls.Add(this.comboFinalPotOption);
			this.gbParam.Controls.Add(this.s1TB_LimitI);
			this.gbParam.Controls.Add(this.s1TB_SampPeriod);
			this.gbParam.Controls.Add(this.s1TB_ScanRate);
			this.gbParam.Controls.Add(this.s1TB_FinalPot);
			this.gbParam.Controls.Add(this.comboInitPotOption);
			this.gbParam.Controls.Add(this.label8);
			this.gbParam.Controls.Add(this.label13);
			this.gbParam.Controls.Add(this.label12);
			this.gbParam.Controls.Add(this.s1TB_InitPot);
			this.gbParam.Controls.Add(this.label11);
			this.gbParam.Controls.Add(this.label9);
			this.gbParam.Controls.Add(this.label7);
			this.gbParam.Controls.Add(this.label6);
			this.gbParam.Name = "gbParam";
			this.gbParam.TabStop = false;
			componentResourceManager.ApplyResources(this.checkAuto, "checkAuto");
			this.checkAuto.Name = "checkAuto";
			this.checkAuto.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.s1TB_QuietTime, "s1TB_QuietTime");
			this.s1TB_QuietTime.DoubleMax = double.MaxValue;
			this.s1TB_QuietTime.DoubleMin = double.MinValue;
			this.s1TB_QuietTime.DoublePoint = 2;
			this.s1TB_QuietTime.DoubleValue = 0.0;
			this.s1TB_QuietTime.IntMax = 2147483647;
			this.s1TB_QuietTime.IntMin = -2147483648;
			this.s1TB_QuietTime.IntValue = 1;
			this.s1TB_QuietTime.Name = "s1TB_QuietTime";
			this.s1TB_QuietTime.SIPoint = 2;
			this.s1TB_QuietTime.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.TimeSpan;
			this.s1TB_QuietTime.TextType = CommonLib.MultiTextBox.eTextType.Time;
			this.s1TB_QuietTime.TimeMax = System.TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_QuietTime.TimeMin = System.TimeSpan.Parse("00:00:00");
			this.s1TB_QuietTime.TimeValue = System.TimeSpan.Parse("00:00:00");
			this.s1TB_QuietTime.Unit = "";
			this.s1TB_QuietTime.UnitTime = 0.0;
			this.s1TB_QuietTime.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.comboIRange, "comboIRange");
			this.comboIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboIRange.FormattingEnabled = true;
			this.comboIRange.Name = "comboIRange";
			this.comboIRange.SelectionChangeCommitted += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.comboFinalPotOption, "comboFinalPotOption");
			this.comboFinalPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFinalPotOption.FormattingEnabled = true;
			this.comboFinalPotOption.Name = "comboFinalPotOption";
			this.comboFinalPotOption.SelectionChangeCommitted += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.s1TB_LimitI, "s1TB_LimitI");
			this.s1TB_LimitI.Maximum = double.PositiveInfinity;
			this.s1TB_LimitI.Minimum = double.NegativeInfinity;
			this.s1TB_LimitI.Name = "s1TB_LimitI";
			this.s1TB_LimitI.Value = 0.0;
			this.s1TB_LimitI.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.s1TB_SampPeriod, "s1TB_SampPeriod");
			this.s1TB_SampPeriod.Maximum = double.PositiveInfinity;
			this.s1TB_SampPeriod.Minimum = double.NegativeInfinity;
			this.s1TB_SampPeriod.Name = "s1TB_SampPeriod";
			this.s1TB_SampPeriod.Value = 0.0;
			this.s1TB_SampPeriod.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.s1TB_ScanRate, "s1TB_ScanRate");
			this.s1TB_ScanRate.Maximum = double.PositiveInfinity;
			this.s1TB_ScanRate.Minimum = 0.0;
			this.s1TB_ScanRate.Name = "s1TB_ScanRate";
			this.s1TB_ScanRate.Value = 0.0;
			this.s1TB_ScanRate.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.s1TB_FinalPot, "s1TB_FinalPot");
			this.s1TB_FinalPot.Maximum = double.PositiveInfinity;
			this.s1TB_FinalPot.Minimum = double.NegativeInfinity;
			this.s1TB_FinalPot.Name = "s1TB_FinalPot";
			this.s1TB_FinalPot.Value = 0.0;
			this.s1TB_FinalPot.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.comboInitPotOption, "comboInitPotOption");
			this.comboInitPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboInitPotOption.FormattingEnabled = true;
			this.comboInitPotOption.Name = "comboInitPotOption";
			this.comboInitPotOption.SelectionChangeCommitted += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			componentResourceManager.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			componentResourceManager.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			componentResourceManager.ApplyResources(this.s1TB_InitPot, "s1TB_InitPot");
			this.s1TB_InitPot.Maximum = double.PositiveInfinity;
			this.s1TB_InitPot.Minimum = double.NegativeInfinity;
			this.s1TB_InitPot.Name = "s1TB_InitPot";
			this.s1TB_InitPot.Value = 0.0;
			this.s1TB_InitPot.ValueChanged += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			componentResourceManager.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			componentResourceManager.ApplyResources(this.chkInitialDelay, "chkInitialDelay");
			this.chkInitialDelay.Name = "chkInitialDelay";
			this.chkInitialDelay.UseVisualStyleBackColor = true;
			this.chkInitialDelay.CheckedChanged += new System.EventHandler(chkInitialDelay_CheckedChanged);
			this.chkInitialDelay.Click += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this.chkDeposition, "chkDeposition");
			this.chkDeposition.Name = "chkDeposition";
			this.chkDeposition.UseVisualStyleBackColor = true;
			this.chkDeposition.CheckedChanged += new System.EventHandler(chkDeposition_CheckedChanged);
			this.chkDeposition.Click += new System.EventHandler(Data_Changed);
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.chkDeposition);
			this.Controls.Add(this.chkInitialDelay);
			this.Controls.Add(this.gbParam);
			this.Controls.Add(this.gbDeposition);
			this.Controls.Add(this.gbInitialDelay);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormLSVTest";
			this.Controls.SetChildIndex(this.btnLoad, 0);
			this.Controls.SetChildIndex(this.gbApplyChannel, 0);
			this.Controls.SetChildIndex(this.gbInitialDelay, 0);
			this.Controls.SetChildIndex(this.gbDeposition, 0);
			this.Controls.SetChildIndex(this.gbParam, 0);
			this.Controls.SetChildIndex(this.chkInitialDelay, 0);
			this.Controls.SetChildIndex(this.chkDeposition, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnSaveAs, 0);
			this.Controls.SetChildIndex(this.btnTestInfo, 0);
			this.gbApplyChannel.ResumeLayout(false);
			this.gbApplyChannel.PerformLayout();
			this.gbInitialDelay.ResumeLayout(false);
			this.gbInitialDelay.PerformLayout();
			this.gbDeposition.ResumeLayout(false);
			this.gbDeposition.PerformLayout();
			this.gbParam.ResumeLayout(false);
			this.gbParam.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
