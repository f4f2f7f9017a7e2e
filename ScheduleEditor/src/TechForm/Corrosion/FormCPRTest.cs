/*
 * Edits and saves one cyclic polarization schedule as a single-entry .cprt file. A new schedule
 * starts from a fresh TestReport, a TechCPR filled with defaults, and a free file name.
 * UpdateControl moves values in both directions between the controls and the TechCPR in _TechData.
 * SaveSchedule pulls the values in, adds the converted schedule data and writes the set, and
 * CheckError vets the potentials and scan rates. View and modify modes lock parts of the form, and
 * every value control reports edits through Data_Changed.
 */
using System;
using System.Windows.Forms;
using ScheduleEditor.CommClass;
using System.ComponentModel;
using LantaDor.Sequence;
using ScheduleEditor.Properties;
using LantaDor.Sequence.Technique.COR;
using LantaDor.Sequence.Schedule;
using CommonLib;

namespace ScheduleEditor.TechForm.Corrosion
{
    public class FormCPRTest : FormScheduleBase
    {
        private IContainer components = null;
        private GroupBox gbInitialDelay;
        private Label label1;
        private Label label2;
        private ExpTextBox s1TB_InitStability;
        private GroupBox gbParam;
        private ComboBox comboInitPotOption;
        private ExpTextBox s1TB_InitPot;
        private Label label6;
        private TimeTextBox s1TB_InitDuration;
        private ComboBox comboFinalPotOption;
        private ComboBox comboMidPotOption;
        private ExpTextBox s1TB_MidPot;
        private Label label7;
        private ExpTextBox s1TB_RevScanRate;
        private Label label10;
        private ExpTextBox s1TB_LimitI;
        private Label label12;
        private ExpTextBox s1TB_FinalPot;
        private Label label8;
        private Label label9;
        private ExpTextBox s1TB_ScanRate;
        private ComboBox comboIRange;
        private ExpTextBox s1TB_SampPeriod;
        private Label label11;
        private Label label13;
        private CheckBox chkInitialDelay;

        /// <summary>
        /// Creates a new schedule. _TechData must exist before seCommon.InitTechCPR casts and fills
        /// it, and _FileExt must be set before it is used for the folder and file name.
        /// </summary>
        public FormCPRTest(int langidx, RangeItemSet rngitemset, bool canapply) : base(langidx, rngitemset)
        {
            InitializeComponent();
            
            _Caption = "Cyclic Polarization";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".cprt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = eSeqType.CPR;
            _TestReport = new TestReport();
            _TechData = new TechCPR();
            seCommon.InitTestReport(_TestReport);
            seCommon.InitTechCPR((TechCPR)_TechData);
            // The folder name is the extension without its dot, so ".cprt" gives a "cprt"
            // subfolder.
            FileName = CoFile.GetAvailableFileName(string.Format("{0}\\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);
            SetLanguage(langidx, canapply);
        }
        
        /// <summary>
        /// Opens an existing schedule. This constructor does not create report or tech data, so the
        /// base class must supply _TechData from seqData before UpdateControl casts it to TechCPR.
        /// </summary>
        public FormCPRTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1) : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            InitializeComponent();
            
            _Caption = "Cyclic Polarization";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".cprt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter,_Caption,_FileExt);
            _SeqType = eSeqType.CPR;

            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// Applies the culture resources to the controls but restores the title text captured
        /// beforehand, so the caption stays as it was; the apply-channel group is then shown or
        /// hidden as requested.
        /// </summary>
        public override void SetChildLanguage(bool applyvisible)
        {
            string s = this.Text;
            CoCulture.SetLanguage<FormCPRTest>(this, _LanguageIndex, null);
            this.Text = s;

            gbApplyChannel.Visible = applyvisible;
        }

        /// <summary>
        /// In modify mode only Save stays enabled and only the main parameters stay editable; the
        /// initial-delay check box and its group are locked.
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
        /// Disables load, save, save-as and both parameter groups, leaving the schedule read-only.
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
        /// Each combo must be filled here before UpdateControl(false) selects into it; the range
        /// list takes the RangeItems from the shared range set in their given order.
        /// </summary>
        protected override void InitControl()
        {
            comboIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
            comboInitPotOption.Items.Add(eRefOption.Vref);
            comboInitPotOption.Items.Add(eRefOption.Vappl);

            comboFinalPotOption.Items.Add(eRefOption.Vref);
            comboFinalPotOption.Items.Add(eRefOption.Vappl);

            comboMidPotOption.Items.Add(eRefOption.Vref);
            comboMidPotOption.Items.Add(eRefOption.Vappl);
        }

        /// <summary>
        /// With update true (the default), control values are copied into the TechCPR in _TechData;
        /// with false, the TechCPR values are pushed into the controls. The reference and range
        /// casts need a selected item: a combo with no selection makes the cast throw, which
        /// SaveSchedule turns into an error message.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            TechCPR tdata = (TechCPR)_TechData;

            if (update)
            {
                tdata.InitialDelay.Enable = chkInitialDelay.Checked;
                tdata.InitialDelay.Duration = s1TB_InitDuration.Value;
                tdata.InitialDelay.Stability = s1TB_InitStability.Value;
                tdata.InitPotential = s1TB_InitPot.Value;
                tdata.InitOption = (eRefOption)comboInitPotOption.SelectedItem;
                tdata.MidPotential = s1TB_MidPot.Value;
                tdata.MidOption = (eRefOption)comboMidPotOption.SelectedItem;
                tdata.FinalPotential = s1TB_FinalPot.Value;
                tdata.FinalOption = (eRefOption)comboFinalPotOption.SelectedItem;
                tdata.ForwardScanRate = s1TB_ScanRate.Value;
                tdata.ReverseScanRate = s1TB_RevScanRate.Value;
                tdata.LimitCurrent = s1TB_LimitI.Value;
                tdata.SamplePeriod = s1TB_SampPeriod.Value;
                tdata.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
           }
            else
            {
                chkInitialDelay.Checked = tdata.InitialDelay.Enable;
                s1TB_InitDuration.Value = tdata.InitialDelay.Duration;
                s1TB_InitStability.Value = tdata.InitialDelay.Stability;
                s1TB_InitPot.Value = tdata.InitPotential;
                comboInitPotOption.SelectedItem = tdata.InitOption;
                s1TB_MidPot.Value = tdata.MidPotential;
                comboMidPotOption.SelectedItem = tdata.MidOption;
                s1TB_FinalPot.Value = tdata.FinalPotential;
                comboFinalPotOption.SelectedItem = tdata.FinalOption;
                s1TB_ScanRate.Value = tdata.ForwardScanRate;
                s1TB_RevScanRate.Value = tdata.ReverseScanRate;
                s1TB_LimitI.Value = tdata.LimitCurrent;
                s1TB_SampPeriod.Value = tdata.SamplePeriod;
                comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(tdata.IRangeIndex);
            }
        }

        /// <summary>
        /// Maps a stored RangeItem.Index back to a combo position: the first item with that Index,
        /// or 0 when none matches. For items with Index 2, 4 and 6, irange 4 gives 1 and irange 5
        /// gives 0, so the first range is selected.
        /// </summary>
        public int GetCbCtrlIRangeIndex(int irange)
        {
            int idx = 0;
            for (int i = 0; i < comboIRange.Items.Count; i++)
            {
                if (((RangeItem)comboIRange.Items[i]).Index == irange)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }

        protected override bool SaveSchedule()
        {
            try
            {
                // Copies the current control values into _TechData first; without this step, the
                // file would hold whatever _TechData held before the edits.
                UpdateControl();
                SeqData data = new SeqData();
                data.Type = _SeqType;
                data.Report = _TestReport;
                data.TechData = _TechData;
                // The same TechCPR is stored as TechData and, after conversion by
                // TechCPR.ConvertToSchData, as schedule data.
                data.SchData = TechCPR.ConvertToSchData((TechCPR)_TechData);

                SeqDataSet set = new SeqDataSet(FileName, _RangeItemSet);
                // A CPR schedule file always holds exactly one sequence entry.
                set.SeqDataList.Add(data);

                // A false return and a thrown exception both make the method return false with
                // _LastErrMsg set; only the exception case puts its message, in brackets, before
                // the generic save error.
                if (!SeqDataSet.Save(FileName, set))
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
        /// The delay group follows the check box only when a new schedule is being created. In view
        /// or modify mode it stays disabled whatever the check state, including when
        /// UpdateControl(false) sets Checked.
        /// </summary>
        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (!_View && !_Modify)
            {
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            }
            else
            {
                gbInitialDelay.Enabled = false;
            }
        }

        /// <summary>
        /// Text boxes call this on ValueChanged, and the check box calls it on Click. Combos call
        /// it only on SelectionChangeCommitted, which fires for user picks and not for selections
        /// set in code.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            Changed(true);
        }

        /// <summary>
        /// Returns true on error and reports only the first failing check. The potential test uses
        /// exact equality: 0.2 and 0.2 both on Vref fail, but 0.2 on Vref against 0.2 on Vappl
        /// passes. The rate test rejects only an exact 0 in either rate.
        /// </summary>
        protected override bool CheckError()
        {
            bool isError = false;
            // Rejected when both potentials and their references match, since the scan would then
            // cover no range. The references are compared by list position, which works because
            // the combos get Vref and Vappl added in the same order.
            if (s1TB_InitPot.Value == s1TB_MidPot.Value && comboInitPotOption.SelectedIndex == comboMidPotOption.SelectedIndex)
            {
                _LastErrMsg = Resources.MsgCheckError0;
                isError = true;
            }
            else if (s1TB_ScanRate.Value == 0.0 || s1TB_RevScanRate.Value == 0.0)
            {
                _LastErrMsg = Resources.MsgScanRateZero;
                isError = true;
            }            
            return isError;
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
        /// Builds the form's own controls and applies the localized layout resources to them and to
        /// the inherited buttons and apply-channel group. Every numeric box starts at 0 with
        /// unbounded limits.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCPRTest));
            this.gbInitialDelay = new GroupBox();
            this.s1TB_InitDuration = new TimeTextBox();
            this.s1TB_InitStability = new ExpTextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.gbParam = new GroupBox();
            this.comboIRange = new ComboBox();
            this.comboFinalPotOption = new ComboBox();
            this.comboMidPotOption = new ComboBox();
            this.s1TB_MidPot = new ExpTextBox();
            this.label7 = new Label();
            this.s1TB_RevScanRate = new ExpTextBox();
            this.label10 = new Label();
            this.s1TB_LimitI = new ExpTextBox();
            this.label12 = new Label();
            this.s1TB_SampPeriod = new ExpTextBox();
            this.s1TB_ScanRate = new ExpTextBox();
            this.s1TB_FinalPot = new ExpTextBox();
            this.comboInitPotOption = new ComboBox();
            this.label8 = new Label();
            this.label13 = new Label();
            this.s1TB_InitPot = new ExpTextBox();
            this.label11 = new Label();
            this.label9 = new Label();
            this.label6 = new Label();
            this.chkInitialDelay = new CheckBox();
            this.gbApplyChannel.SuspendLayout();
            this.gbInitialDelay.SuspendLayout();
            this.gbParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            // 
            // btnTestInfo
            // 
            resources.ApplyResources(this.btnTestInfo, "btnTestInfo");
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            // 
            // gbApplyChannel
            // 
            resources.ApplyResources(this.gbApplyChannel, "gbApplyChannel");
            // 
            // tbApplyChRange
            // 
            resources.ApplyResources(this.tbApplyChRange, "tbApplyChRange");
            // 
            // radio_range
            // 
            resources.ApplyResources(this.radio_range, "radio_range");
            // 
            // radio_all
            // 
            resources.ApplyResources(this.radio_all, "radio_all");
            // 
            // btnChannelApply
            // 
            resources.ApplyResources(this.btnChannelApply, "btnChannelApply");
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            // 
            // gbInitialDelay
            // 
            resources.ApplyResources(this.gbInitialDelay, "gbInitialDelay");
            this.gbInitialDelay.Controls.Add(this.s1TB_InitDuration);
            this.gbInitialDelay.Controls.Add(this.s1TB_InitStability);
            this.gbInitialDelay.Controls.Add(this.label2);
            this.gbInitialDelay.Controls.Add(this.label1);
            this.gbInitialDelay.Name = "gbInitialDelay";
            this.gbInitialDelay.TabStop = false;
            // 
            // s1TB_InitDuration
            // 
            resources.ApplyResources(this.s1TB_InitDuration, "s1TB_InitDuration");
            this.s1TB_InitDuration.Name = "s1TB_InitDuration";
            this.s1TB_InitDuration.TextType = TimeTextBox.eTextType.Normal;
            this.s1TB_InitDuration.UnitTime = 0D;
            this.s1TB_InitDuration.Value = TimeSpan.Parse("00:00:00");
            this.s1TB_InitDuration.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // s1TB_InitStability
            // 
            resources.ApplyResources(this.s1TB_InitStability, "s1TB_InitStability");
            this.s1TB_InitStability.Maximum = double.PositiveInfinity;
            this.s1TB_InitStability.Minimum = double.NegativeInfinity;
            this.s1TB_InitStability.Name = "s1TB_InitStability";
            this.s1TB_InitStability.Value = 0D;
            this.s1TB_InitStability.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbParam
            // 
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Controls.Add(this.comboIRange);
            this.gbParam.Controls.Add(this.comboFinalPotOption);
            this.gbParam.Controls.Add(this.comboMidPotOption);
            this.gbParam.Controls.Add(this.s1TB_MidPot);
            this.gbParam.Controls.Add(this.label7);
            this.gbParam.Controls.Add(this.s1TB_RevScanRate);
            this.gbParam.Controls.Add(this.label10);
            this.gbParam.Controls.Add(this.s1TB_LimitI);
            this.gbParam.Controls.Add(this.label12);
            this.gbParam.Controls.Add(this.s1TB_SampPeriod);
            this.gbParam.Controls.Add(this.s1TB_ScanRate);
            this.gbParam.Controls.Add(this.s1TB_FinalPot);
            this.gbParam.Controls.Add(this.comboInitPotOption);
            this.gbParam.Controls.Add(this.label8);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.s1TB_InitPot);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.label6);
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            // comboIRange
            // 
            resources.ApplyResources(this.comboIRange, "comboIRange");
            this.comboIRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboIRange.FormattingEnabled = true;
            this.comboIRange.Name = "comboIRange";
            this.comboIRange.SelectionChangeCommitted += new EventHandler(this.Data_Changed);
            // 
            // comboFinalPotOption
            // 
            resources.ApplyResources(this.comboFinalPotOption, "comboFinalPotOption");
            this.comboFinalPotOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFinalPotOption.FormattingEnabled = true;
            this.comboFinalPotOption.Name = "comboFinalPotOption";
            this.comboFinalPotOption.SelectionChangeCommitted += new EventHandler(this.Data_Changed);
            // 
            // comboMidPotOption
            // 
            resources.ApplyResources(this.comboMidPotOption, "comboMidPotOption");
            this.comboMidPotOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboMidPotOption.FormattingEnabled = true;
            this.comboMidPotOption.Name = "comboMidPotOption";
            this.comboMidPotOption.SelectionChangeCommitted += new EventHandler(this.Data_Changed);
            // 
            // s1TB_MidPot
            // 
            resources.ApplyResources(this.s1TB_MidPot, "s1TB_MidPot");
            this.s1TB_MidPot.Maximum = double.PositiveInfinity;
            this.s1TB_MidPot.Minimum = double.NegativeInfinity;
            this.s1TB_MidPot.Name = "s1TB_MidPot";
            this.s1TB_MidPot.Value = 0D;
            this.s1TB_MidPot.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // s1TB_RevScanRate
            // 
            resources.ApplyResources(this.s1TB_RevScanRate, "s1TB_RevScanRate");
            this.s1TB_RevScanRate.Maximum = double.PositiveInfinity;
            this.s1TB_RevScanRate.Minimum = double.NegativeInfinity;
            this.s1TB_RevScanRate.Name = "s1TB_RevScanRate";
            this.s1TB_RevScanRate.Value = 0D;
            this.s1TB_RevScanRate.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // s1TB_LimitI
            // 
            resources.ApplyResources(this.s1TB_LimitI, "s1TB_LimitI");
            this.s1TB_LimitI.Maximum = double.PositiveInfinity;
            this.s1TB_LimitI.Minimum = double.NegativeInfinity;
            this.s1TB_LimitI.Name = "s1TB_LimitI";
            this.s1TB_LimitI.Value = 0D;
            this.s1TB_LimitI.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // s1TB_SampPeriod
            // 
            resources.ApplyResources(this.s1TB_SampPeriod, "s1TB_SampPeriod");
            this.s1TB_SampPeriod.Maximum = double.PositiveInfinity;
            this.s1TB_SampPeriod.Minimum = double.NegativeInfinity;
            this.s1TB_SampPeriod.Name = "s1TB_SampPeriod";
            this.s1TB_SampPeriod.Value = 0D;
            this.s1TB_SampPeriod.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // s1TB_ScanRate
            // 
            resources.ApplyResources(this.s1TB_ScanRate, "s1TB_ScanRate");
            this.s1TB_ScanRate.Maximum = double.PositiveInfinity;
            this.s1TB_ScanRate.Minimum = double.NegativeInfinity;
            this.s1TB_ScanRate.Name = "s1TB_ScanRate";
            this.s1TB_ScanRate.Value = 0D;
            this.s1TB_ScanRate.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // s1TB_FinalPot
            // 
            resources.ApplyResources(this.s1TB_FinalPot, "s1TB_FinalPot");
            this.s1TB_FinalPot.Maximum = double.PositiveInfinity;
            this.s1TB_FinalPot.Minimum = double.NegativeInfinity;
            this.s1TB_FinalPot.Name = "s1TB_FinalPot";
            this.s1TB_FinalPot.Value = 0D;
            this.s1TB_FinalPot.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // comboInitPotOption
            // 
            resources.ApplyResources(this.comboInitPotOption, "comboInitPotOption");
            this.comboInitPotOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboInitPotOption.FormattingEnabled = true;
            this.comboInitPotOption.Name = "comboInitPotOption";
            this.comboInitPotOption.SelectionChangeCommitted += new EventHandler(this.Data_Changed);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // s1TB_InitPot
            // 
            resources.ApplyResources(this.s1TB_InitPot, "s1TB_InitPot");
            this.s1TB_InitPot.Maximum = double.PositiveInfinity;
            this.s1TB_InitPot.Minimum = double.NegativeInfinity;
            this.s1TB_InitPot.Name = "s1TB_InitPot";
            this.s1TB_InitPot.Value = 0D;
            this.s1TB_InitPot.ValueChanged += new EventHandler(this.Data_Changed);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chkInitialDelay
            // 
            resources.ApplyResources(this.chkInitialDelay, "chkInitialDelay");
            this.chkInitialDelay.Name = "chkInitialDelay";
            this.chkInitialDelay.UseVisualStyleBackColor = true;
            this.chkInitialDelay.CheckedChanged += new EventHandler(this.chkInitialDelay_CheckedChanged);
            this.chkInitialDelay.Click += new EventHandler(this.Data_Changed);
            // 
            // FormCPRTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormCPRTest";
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.chkInitialDelay, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.gbInitialDelay.ResumeLayout(false);
            this.gbInitialDelay.PerformLayout();
            this.gbParam.ResumeLayout(false);
            this.gbParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
