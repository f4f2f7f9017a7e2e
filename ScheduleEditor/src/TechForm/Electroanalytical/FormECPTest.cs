/*
 * A Windows Forms dialog for editing one schedule: an optional initial delay (duration and
 * stability), initial, middle and final steps that each have a current, a duration and a sample
 * period, plus a limit potential and a current range. UpdateControl copies values between the
 * controls and the shared _TechData object in either direction. SaveSchedule first copies the
 * controls into _TechData, then wraps it with the report in a single-entry SeqDataSet and writes
 * the file. Modify and view modes lock controls, and user edits call the base Changed(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScheduleEditor.TechForm.Electroanalytical
{
	public class FormECPTest : FormScheduleBase
	{
		private IContainer components;

		private GroupBox gbInitialDelay;

		private Label label1;

		private Label label2;

		private CommonLib.ExpTextBox s1TB_InitStability;

		private GroupBox gbParam;

		private CommonLib.ExpTextBox s1TB_InitCurr;

		private Label label6;

		private CommonLib.MultiTextBox s1TB_InitDuration;

		private ComboBox comboIRange;

		private CommonLib.ExpTextBox s1TB_LimitPot;

		private Label label12;

		private Label label11;

		private Label label13;

		private CheckBox chkInitialDelay;

		private CommonLib.MultiTextBox s1TB_InitPDuration;

		private Label label9;

		private CommonLib.MultiTextBox s1TB_MidPDuration;

		private Label label5;

		private CommonLib.ExpTextBox s1TB_MidCurr;

		private Label label8;

		private Label label10;

		private CommonLib.MultiTextBox s1TB_FinalPDuration;

		private Label label14;

		private CommonLib.ExpTextBox s1TB_FinalCurr;

		private Label label15;

		private Label label16;

		private CommonLib.MultiTextBox s1TB_InitSampPeriod;

		private CommonLib.MultiTextBox s1TB_FinalSampPeriod;

		private CommonLib.MultiTextBox s1TB_MidSampPeriod;

		/// <summary>
		/// Constructor for a new schedule: it creates and fills a default report and technique
		/// object, then picks a free file name.
		/// </summary>
		public FormECPTest(int langidx, CommClass.RangeItemSet rngitemset, bool canapply) : base(langidx, rngitemset)
		{
			this.InitializeComponent();
			this._Caption = "Chrono Potentiometry";
			this._SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, this._Caption);
			this._FileExt = ".ecpt";
			this._SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, this._Caption, this._FileExt);
			this._SeqType = LantaDor.Sequence.eSeqType.ECPT;
			this._TestReport = new LantaDor.Sequence.TestReport();
			this._TechData = new LantaDor.Sequence.Technique.EAS.TechECP();
			CommClass.seCommon.InitTestReport(this._TestReport);
			CommClass.seCommon.InitTechECP((LantaDor.Sequence.Technique.EAS.TechECP)this._TechData);
			// The folder is the extension without its dot, so ".ecpt" gives schFolder\ecpt.
			this.FileName = CommonLib.CoFile.GetAvailableFileName(string.Format("{0}\\{1}", CommClass.seStatic.schFolder, this._FileExt.Remove(0, 1)), this._FileExt);
			this.SetLanguage(langidx, canapply);
		}

		/// <summary>
		/// Constructor for an existing schedule. It does not assign _TestReport, _TechData or
		/// FileName itself, so UpdateControl and SaveSchedule rely on the base constructor's
		/// handling of seqData and filename.
		/// </summary>
		public FormECPTest(string filename, LantaDor.Sequence.Schedule.SeqData seqData, int langidx, CommClass.RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1) : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
		{
			this.InitializeComponent();
			this._Caption = "Chrono Potentiometry";
			this._SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, this._Caption);
			this._FileExt = ".ecpt";
			this._SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, this._Caption, this._FileExt);
			this._SeqType = LantaDor.Sequence.eSeqType.ECPT;
			this.SetLanguage(langidx, canapply);
		}

		public override void SetChildLanguage(bool applyvisible)
		{
			// The title is saved and put back so the language call cannot replace it.
			string text = base.Text;
			CommonLib.CoCulture.SetLanguage<FormECPTest>(this, this._LanguageIndex, null);
			base.Text = text;
			this.gbApplyChannel.Visible = applyvisible;
		}

		/// <summary>
		/// In modify mode, Save and the parameter group are the only editable parts. The initial
		/// delay and the channel choice stay locked.
		/// </summary>
		protected override void SetModifyMode()
		{
			base.btnLoad.Enabled = false;
			base.btnSave.Enabled = true;
			base.btnSaveAs.Enabled = false;
			this.chkInitialDelay.Enabled = false;
			this.gbInitialDelay.Enabled = false;
			this.gbParam.Enabled = true;
			base.gbApplyChannel.Enabled = false;
		}

		protected override void SetViewMode()
		{
			base.btnLoad.Enabled = false;
			base.btnSave.Enabled = false;
			base.btnSaveAs.Enabled = false;
			this.chkInitialDelay.Enabled = false;
			this.gbInitialDelay.Enabled = false;
			this.gbParam.Enabled = false;
			base.gbApplyChannel.Enabled = false;
		}

		private void InitTimeText()
		{
			// Only the three sample-period boxes are reset here. InitializeComponent already gives
			// these boxes and the duration boxes the same 0.0.
			this.s1TB_InitSampPeriod.UnitTime = 0.0;
			this.s1TB_MidSampPeriod.UnitTime = 0.0;
			this.s1TB_FinalSampPeriod.UnitTime = 0.0;
		}

		protected override void InitControl()
		{
			this.InitTimeText();
			// These range items must be present before UpdateControl(false) runs, because
			// GetCbCtrlIRangeIndex searches Items.
			this.comboIRange.Items.AddRange(this._RangeItemSet.RangeItemList.ToArray());
		}

		/// <summary>
		/// When update is true, values go from the controls into _TechData. When it is false,
		/// _TechData values are shown in the controls.
		/// </summary>
		protected override void UpdateControl(bool update = true)
		{
			LantaDor.Sequence.Technique.EAS.TechECP techECP = (LantaDor.Sequence.Technique.EAS.TechECP)this._TechData;
			if (update)
			{
				techECP.InitialDelay.Enable = this.chkInitialDelay.Checked;
				techECP.InitialDelay.Duration = this.s1TB_InitDuration.TimeValue;
				techECP.InitialDelay.Stability = this.s1TB_InitStability.Value;
				techECP.InitCurrent = this.s1TB_InitCurr.Value;
				techECP.InitDuration = this.s1TB_InitPDuration.TimeValue;
				techECP.InitSamplePeriod = this.s1TB_InitSampPeriod.TimeValue;
				techECP.MidCurrent = this.s1TB_MidCurr.Value;
				techECP.MidDuration = this.s1TB_MidPDuration.TimeValue;
				techECP.MidSamplePeriod = this.s1TB_MidSampPeriod.TimeValue;
				techECP.FinalCurrent = this.s1TB_FinalCurr.Value;
				techECP.FinalDuration = this.s1TB_FinalPDuration.TimeValue;
				techECP.FinalSamplePeriod = this.s1TB_FinalSampPeriod.TimeValue;
				techECP.LimitPotential = this.s1TB_LimitPot.Value;
				// If nothing is selected, SelectedItem is null and reading Index throws. Inside
				// SaveSchedule that exception becomes a save error message.
				techECP.IRangeIndex = ((CommClass.RangeItem)this.comboIRange.SelectedItem).Index;
				return;
			}
			this.chkInitialDelay.Checked = techECP.InitialDelay.Enable;
			this.s1TB_InitDuration.TimeValue = techECP.InitialDelay.Duration;
			this.s1TB_InitStability.Value = techECP.InitialDelay.Stability;
			this.s1TB_InitCurr.Value = techECP.InitCurrent;
			this.s1TB_InitPDuration.TimeValue = techECP.InitDuration;
			this.s1TB_InitSampPeriod.TimeValue = techECP.InitSamplePeriod;
			this.s1TB_MidCurr.Value = techECP.MidCurrent;
			this.s1TB_MidPDuration.TimeValue = techECP.MidDuration;
			this.s1TB_MidSampPeriod.TimeValue = techECP.MidSamplePeriod;
			this.s1TB_FinalCurr.Value = techECP.FinalCurrent;
			this.s1TB_FinalPDuration.TimeValue = techECP.FinalDuration;
			this.s1TB_FinalSampPeriod.TimeValue = techECP.FinalSamplePeriod;
			this.s1TB_LimitPot.Value = techECP.LimitPotential;
			// The stored value is a range Index, not a list position, so it is mapped first.
			this.comboIRange.SelectedIndex = this.GetCbCtrlIRangeIndex(techECP.IRangeIndex);
		}

		/// <summary>
		/// Returns the list position of the first item whose Index equals irange, or 0 when there
		/// is no match or the list is empty. Example: items with Index 3, 5, 7 and irange 5 give 1,
		/// and irange 9 gives 0.
		/// </summary>
		private int GetCbCtrlIRangeIndex(int irange)
		{
			int result = 0;
			for (int i = 0; i < this.comboIRange.Items.Count; i++)
			{
				if (((CommClass.RangeItem)this.comboIRange.Items[i]).Index == irange)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		protected override bool SaveSchedule()
		{
			bool result;
			try
			{
				// The controls are pulled into _TechData first so the file holds the current edits
				// and not stale values.
				this.UpdateControl(true);
				LantaDor.Sequence.Schedule.SeqData seqData = new LantaDor.Sequence.Schedule.SeqData();
				seqData.Type = this._SeqType;
				seqData.Report = this._TestReport;
				seqData.TechData = this._TechData;
				// The file stores both the technique object and its converted SchData form.
				seqData.SchData = LantaDor.Sequence.Technique.EAS.TechECP.ConvertToSchData((LantaDor.Sequence.Technique.EAS.TechECP)this._TechData);
				LantaDor.Sequence.Schedule.SeqDataSet seqDataSet = new LantaDor.Sequence.Schedule.SeqDataSet(this.FileName, this._RangeItemSet);
				seqDataSet.SeqDataList.Add(seqData);
				if (!LantaDor.Sequence.Schedule.SeqDataSet.Save(this.FileName, seqDataSet))
				{
					this._LastErrMsg = Properties.Resources.Save_Error;
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				// Example message: "[<exception message>] : <Save_Error text>". The caller gets
				// false either way.
				this._LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Properties.Resources.Save_Error);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The delay group follows the checkbox only when the form is neither in view nor modify
		/// mode. Otherwise it stays disabled, which matches SetModifyMode and SetViewMode.
		/// </summary>
		private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
		{
			if (!this._View && !this._Modify)
			{
				this.gbInitialDelay.Enabled = this.chkInitialDelay.Checked;
			}
			else
			{
				this.gbInitialDelay.Enabled = false;
			}
		}

		/// <summary>
		/// Shared handler for every value box, the checkbox Click and the combo
		/// SelectionChangeCommitted. SelectionChangeCommitted fires only on user choice, so setting
		/// SelectedIndex in UpdateControl does not mark the schedule changed.
		/// </summary>
		private void Data_Changed(object sender, EventArgs e)
		{
			base.Changed(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The checkbox marks a change on Click, not on CheckedChanged, so setting Checked in
		/// UpdateControl only toggles the delay group. Every time box allows zero up to TimeSpan's
		/// maximum, and every number box is unbounded.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormECPTest));
			this.gbInitialDelay = new GroupBox();
			this.s1TB_InitDuration = new CommonLib.MultiTextBox();
			this.s1TB_InitStability = new CommonLib.ExpTextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.gbParam = new GroupBox();
			this.s1TB_FinalSampPeriod = new CommonLib.MultiTextBox();
			this.s1TB_FinalPDuration = new CommonLib.MultiTextBox();
			this.label14 = new Label();
			this.s1TB_FinalCurr = new CommonLib.ExpTextBox();
			this.label15 = new Label();
			this.label16 = new Label();
			this.s1TB_MidSampPeriod = new CommonLib.MultiTextBox();
			this.s1TB_MidPDuration = new CommonLib.MultiTextBox();
			this.label5 = new Label();
			this.s1TB_MidCurr = new CommonLib.ExpTextBox();
			this.label8 = new Label();
			this.label10 = new Label();
			this.s1TB_InitSampPeriod = new CommonLib.MultiTextBox();
			this.s1TB_InitPDuration = new CommonLib.MultiTextBox();
			this.comboIRange = new ComboBox();
			this.label9 = new Label();
			this.s1TB_LimitPot = new CommonLib.ExpTextBox();
			this.label13 = new Label();
			this.label12 = new Label();
			this.s1TB_InitCurr = new CommonLib.ExpTextBox();
			this.label11 = new Label();
			this.label6 = new Label();
			this.chkInitialDelay = new CheckBox();
			this.gbApplyChannel.SuspendLayout();
			this.gbInitialDelay.SuspendLayout();
			this.gbParam.SuspendLayout();
			base.SuspendLayout();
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
			this.s1TB_InitDuration.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_InitDuration.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_InitDuration.DoublePoint = 2;
			this.s1TB_InitDuration.DoubleValue = 0.0;
			this.s1TB_InitDuration.IntMax = 2147483647;
			this.s1TB_InitDuration.IntMin = -2147483648;
			this.s1TB_InitDuration.IntValue = 1;
			this.s1TB_InitDuration.Name = "s1TB_InitDuration";
			this.s1TB_InitDuration.SIPoint = 2;
			this.s1TB_InitDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_InitDuration.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_InitDuration.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_InitDuration.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_InitDuration.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_InitDuration.Unit = "";
			this.s1TB_InitDuration.UnitTime = 0.0;
			this.s1TB_InitDuration.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.s1TB_InitStability, "s1TB_InitStability");
			this.s1TB_InitStability.Maximum = double.PositiveInfinity;
			this.s1TB_InitStability.Minimum = double.NegativeInfinity;
			this.s1TB_InitStability.Name = "s1TB_InitStability";
			this.s1TB_InitStability.Value = 0.0;
			this.s1TB_InitStability.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.gbParam, "gbParam");
			this.gbParam.Controls.Add(this.s1TB_FinalSampPeriod);
			this.gbParam.Controls.Add(this.s1TB_FinalPDuration);
			this.gbParam.Controls.Add(this.label14);
			this.gbParam.Controls.Add(this.s1TB_FinalCurr);
			this.gbParam.Controls.Add(this.label15);
			this.gbParam.Controls.Add(this.label16);
			this.gbParam.Controls.Add(this.s1TB_MidSampPeriod);
			this.gbParam.Controls.Add(this.s1TB_MidPDuration);
			this.gbParam.Controls.Add(this.label5);
			this.gbParam.Controls.Add(this.s1TB_MidCurr);
			this.gbParam.Controls.Add(this.label8);
			this.gbParam.Controls.Add(this.label10);
			this.gbParam.Controls.Add(this.s1TB_InitSampPeriod);
			this.gbParam.Controls.Add(this.s1TB_InitPDuration);
			this.gbParam.Controls.Add(this.comboIRange);
			this.gbParam.Controls.Add(this.label9);
			this.gbParam.Controls.Add(this.s1TB_LimitPot);
			this.gbParam.Controls.Add(this.label13);
			this.gbParam.Controls.Add(this.label12);
			this.gbParam.Controls.Add(this.s1TB_InitCurr);
			this.gbParam.Controls.Add(this.label11);
			this.gbParam.Controls.Add(this.label6);
			this.gbParam.Name = "gbParam";
			this.gbParam.TabStop = false;
			componentResourceManager.ApplyResources(this.s1TB_FinalSampPeriod, "s1TB_FinalSampPeriod");
			this.s1TB_FinalSampPeriod.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_FinalSampPeriod.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_FinalSampPeriod.DoublePoint = 2;
			this.s1TB_FinalSampPeriod.DoubleValue = 0.0;
			this.s1TB_FinalSampPeriod.IntMax = 2147483647;
			this.s1TB_FinalSampPeriod.IntMin = -2147483648;
			this.s1TB_FinalSampPeriod.IntValue = 1;
			this.s1TB_FinalSampPeriod.Name = "s1TB_FinalSampPeriod";
			this.s1TB_FinalSampPeriod.SIPoint = 2;
			this.s1TB_FinalSampPeriod.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_FinalSampPeriod.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_FinalSampPeriod.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_FinalSampPeriod.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_FinalSampPeriod.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_FinalSampPeriod.Unit = "";
			this.s1TB_FinalSampPeriod.UnitTime = 0.0;
			this.s1TB_FinalSampPeriod.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.s1TB_FinalPDuration, "s1TB_FinalPDuration");
			this.s1TB_FinalPDuration.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_FinalPDuration.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_FinalPDuration.DoublePoint = 2;
			this.s1TB_FinalPDuration.DoubleValue = 0.0;
			this.s1TB_FinalPDuration.IntMax = 2147483647;
			this.s1TB_FinalPDuration.IntMin = -2147483648;
			this.s1TB_FinalPDuration.IntValue = 1;
			this.s1TB_FinalPDuration.Name = "s1TB_FinalPDuration";
			this.s1TB_FinalPDuration.SIPoint = 2;
			this.s1TB_FinalPDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_FinalPDuration.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_FinalPDuration.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_FinalPDuration.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_FinalPDuration.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_FinalPDuration.Unit = "";
			this.s1TB_FinalPDuration.UnitTime = 0.0;
			this.s1TB_FinalPDuration.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label14, "label14");
			this.label14.ForeColor = Color.Blue;
			this.label14.Name = "label14";
			componentResourceManager.ApplyResources(this.s1TB_FinalCurr, "s1TB_FinalCurr");
			this.s1TB_FinalCurr.Maximum = double.PositiveInfinity;
			this.s1TB_FinalCurr.Minimum = double.NegativeInfinity;
			this.s1TB_FinalCurr.Name = "s1TB_FinalCurr";
			this.s1TB_FinalCurr.Value = 0.0;
			this.s1TB_FinalCurr.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label15, "label15");
			this.label15.ForeColor = Color.Blue;
			this.label15.Name = "label15";
			componentResourceManager.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			componentResourceManager.ApplyResources(this.s1TB_MidSampPeriod, "s1TB_MidSampPeriod");
			this.s1TB_MidSampPeriod.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_MidSampPeriod.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_MidSampPeriod.DoublePoint = 2;
			this.s1TB_MidSampPeriod.DoubleValue = 0.0;
			this.s1TB_MidSampPeriod.IntMax = 2147483647;
			this.s1TB_MidSampPeriod.IntMin = -2147483648;
			this.s1TB_MidSampPeriod.IntValue = 1;
			this.s1TB_MidSampPeriod.Name = "s1TB_MidSampPeriod";
			this.s1TB_MidSampPeriod.SIPoint = 2;
			this.s1TB_MidSampPeriod.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_MidSampPeriod.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_MidSampPeriod.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_MidSampPeriod.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_MidSampPeriod.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_MidSampPeriod.Unit = "";
			this.s1TB_MidSampPeriod.UnitTime = 0.0;
			this.s1TB_MidSampPeriod.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.s1TB_MidPDuration, "s1TB_MidPDuration");
			this.s1TB_MidPDuration.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_MidPDuration.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_MidPDuration.DoublePoint = 2;
			this.s1TB_MidPDuration.DoubleValue = 0.0;
			this.s1TB_MidPDuration.IntMax = 2147483647;
			this.s1TB_MidPDuration.IntMin = -2147483648;
			this.s1TB_MidPDuration.IntValue = 1;
			this.s1TB_MidPDuration.Name = "s1TB_MidPDuration";
			this.s1TB_MidPDuration.SIPoint = 2;
			this.s1TB_MidPDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_MidPDuration.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_MidPDuration.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_MidPDuration.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_MidPDuration.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_MidPDuration.Unit = "";
			this.s1TB_MidPDuration.UnitTime = 0.0;
			this.s1TB_MidPDuration.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = Color.Blue;
			this.label5.Name = "label5";
			componentResourceManager.ApplyResources(this.s1TB_MidCurr, "s1TB_MidCurr");
			this.s1TB_MidCurr.Maximum = double.PositiveInfinity;
			this.s1TB_MidCurr.Minimum = double.NegativeInfinity;
			this.s1TB_MidCurr.Name = "s1TB_MidCurr";
			this.s1TB_MidCurr.Value = 0.0;
			this.s1TB_MidCurr.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.ForeColor = Color.Blue;
			this.label8.Name = "label8";
			componentResourceManager.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			componentResourceManager.ApplyResources(this.s1TB_InitSampPeriod, "s1TB_InitSampPeriod");
			this.s1TB_InitSampPeriod.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_InitSampPeriod.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_InitSampPeriod.DoublePoint = 2;
			this.s1TB_InitSampPeriod.DoubleValue = 0.0;
			this.s1TB_InitSampPeriod.IntMax = 2147483647;
			this.s1TB_InitSampPeriod.IntMin = -2147483648;
			this.s1TB_InitSampPeriod.IntValue = 1;
			this.s1TB_InitSampPeriod.Name = "s1TB_InitSampPeriod";
			this.s1TB_InitSampPeriod.SIPoint = 2;
			this.s1TB_InitSampPeriod.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_InitSampPeriod.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_InitSampPeriod.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_InitSampPeriod.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_InitSampPeriod.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_InitSampPeriod.Unit = "";
			this.s1TB_InitSampPeriod.UnitTime = 0.0;
			this.s1TB_InitSampPeriod.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.s1TB_InitPDuration, "s1TB_InitPDuration");
			this.s1TB_InitPDuration.DoubleMax = 1.7976931348623157E+308;
			this.s1TB_InitPDuration.DoubleMin = -1.7976931348623157E+308;
			this.s1TB_InitPDuration.DoublePoint = 2;
			this.s1TB_InitPDuration.DoubleValue = 0.0;
			this.s1TB_InitPDuration.IntMax = 2147483647;
			this.s1TB_InitPDuration.IntMin = -2147483648;
			this.s1TB_InitPDuration.IntValue = 1;
			this.s1TB_InitPDuration.Name = "s1TB_InitPDuration";
			this.s1TB_InitPDuration.SIPoint = 2;
			this.s1TB_InitPDuration.TextBoxType = CommonLib.MultiTextBox.eTextBoxType.Time;
			this.s1TB_InitPDuration.TextType = CommonLib.MultiTextBox.eTextType.Normal;
			this.s1TB_InitPDuration.TimeMax = TimeSpan.Parse("10675199.02:48:05.4775807");
			this.s1TB_InitPDuration.TimeMin = TimeSpan.Parse("00:00:00");
			this.s1TB_InitPDuration.TimeValue = TimeSpan.Parse("00:00:00");
			this.s1TB_InitPDuration.Unit = "";
			this.s1TB_InitPDuration.UnitTime = 0.0;
			this.s1TB_InitPDuration.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.comboIRange, "comboIRange");
			this.comboIRange.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboIRange.FormattingEnabled = true;
			this.comboIRange.Name = "comboIRange";
			this.comboIRange.SelectionChangeCommitted += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = Color.Blue;
			this.label9.Name = "label9";
			componentResourceManager.ApplyResources(this.s1TB_LimitPot, "s1TB_LimitPot");
			this.s1TB_LimitPot.Maximum = double.PositiveInfinity;
			this.s1TB_LimitPot.Minimum = double.NegativeInfinity;
			this.s1TB_LimitPot.Name = "s1TB_LimitPot";
			this.s1TB_LimitPot.Value = 0.0;
			this.s1TB_LimitPot.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			componentResourceManager.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			componentResourceManager.ApplyResources(this.s1TB_InitCurr, "s1TB_InitCurr");
			this.s1TB_InitCurr.Maximum = double.PositiveInfinity;
			this.s1TB_InitCurr.Minimum = double.NegativeInfinity;
			this.s1TB_InitCurr.Name = "s1TB_InitCurr";
			this.s1TB_InitCurr.Value = 0.0;
			this.s1TB_InitCurr.ValueChanged += this.Data_Changed;
			componentResourceManager.ApplyResources(this.label11, "label11");
			this.label11.ForeColor = Color.Blue;
			this.label11.Name = "label11";
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			componentResourceManager.ApplyResources(this.chkInitialDelay, "chkInitialDelay");
			this.chkInitialDelay.Name = "chkInitialDelay";
			this.chkInitialDelay.UseVisualStyleBackColor = true;
			this.chkInitialDelay.CheckedChanged += this.chkInitialDelay_CheckedChanged;
			this.chkInitialDelay.Click += this.Data_Changed;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.Controls.Add(this.chkInitialDelay);
			base.Controls.Add(this.gbParam);
			base.Controls.Add(this.gbInitialDelay);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "FormECPTest";
			base.Controls.SetChildIndex(this.btnLoad, 0);
			base.Controls.SetChildIndex(this.gbApplyChannel, 0);
			base.Controls.SetChildIndex(this.btnTestInfo, 0);
			base.Controls.SetChildIndex(this.gbInitialDelay, 0);
			base.Controls.SetChildIndex(this.gbParam, 0);
			base.Controls.SetChildIndex(this.chkInitialDelay, 0);
			base.Controls.SetChildIndex(this.btnSave, 0);
			base.Controls.SetChildIndex(this.btnSaveAs, 0);
			this.gbApplyChannel.ResumeLayout(false);
			this.gbApplyChannel.PerformLayout();
			this.gbInitialDelay.ResumeLayout(false);
			this.gbInitialDelay.PerformLayout();
			this.gbParam.ResumeLayout(false);
			this.gbParam.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
