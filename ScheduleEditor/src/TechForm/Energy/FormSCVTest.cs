/*
 * Edits one schedule of sequence type SCV and saves it as a single-entry schedule file. The
 * default constructor starts from a new TechSCV and TestReport filled with defaults; the other
 * constructor passes existing sequence data to the base form. UpdateControl copies values from the
 * controls into the shared _TechData, or from _TechData back into the controls. CheckError
 * validates the controls directly. SaveSchedule first pulls the control values into _TechData,
 * then writes a SeqDataSet to FileName. InitControl has to fill the combo boxes before
 * UpdateControl runs, because UpdateControl casts each combo's SelectedItem.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;

using ScheduleEditor.CommClass;

namespace ScheduleEditor.TechForm.Energy
{
    public class FormSCVTest : FormScheduleBase
    {
        #region =============== Constructor( & Dispose) ===============

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="langidx">Language Index</param>
        /// <param name="rngitemset">Range info</param>
        /// <param name="canapply">Can Use button(Apply)</param>
        public FormSCVTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            InitializeComponent();

            this._Caption = "Steadystate Cyclic Voltammetry";
            this._SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, this._Caption);
            this._FileExt = ".scvt";
            this._SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.SCV;

            this._TestReport = new TestReport();
            // Only this constructor creates the technique and report objects. The other
            // constructor hands its seqData to the base constructor instead.
            this._TechData = new TechSCV();

            seCommon.InitTestReport(this._TestReport);
            seCommon.InitTechSCV((TechSCV)this._TechData);

            // The folder name is the extension without its dot. For ".scvt", Remove(0, 1) gives
            // "scvt", so the base path becomes schFolder\scvt and the file extension stays
            // ".scvt".
            this.FileName = CommonLib.CoFile.GetAvailableFileName(string.Format(@"{0}\{1}",
                                                                                seStatic.schFolder,
                                                                                this._FileExt.Remove(0, 1)),
                                                                                this._FileExt);
            this.SetLanguage(langidx, canapply);
        }


        /// <summary>
        /// Custom Constructor
        /// </summary>
        /// <param name="filename">Schedule File Name</param>
        /// <param name="seqData">Schedule Data</param>
        /// <param name="langidx">Language</param>
        /// <param name="modifymode">True -> modify mode, or normal mode.</param>
        /// <param name="viewmode">True -> view mode, or normal mode.</param>
        public FormSCVTest(string filename,
                           SeqData seqData,
                           int langidx,
                           RangeItemSet rngitemset,
                           bool canapply,
                           bool modifymode = false,
                           bool viewmode = false,
                           int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            // This constructor creates no _TestReport or _TechData itself; seqData goes only to
            // the base constructor.
            InitializeComponent();

            this._Caption = "Steadystate Cyclic Voltammetry";
            this._SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, this._Caption);
            this._FileExt = ".scvt";
            this._SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.SCV;

            this.SetLanguage(langidx, canapply);
        }

        public override void SetChildLanguage(bool applyvisible)
        {
            // Text is saved before localization and restored afterwards, so culture resources
            // cannot replace the window title.
            string temp = this.Text;

            CommonLib.CoCulture.SetLanguage<FormSCVTest>(this, this._LanguageIndex, null);

            this.Text = temp;

            this.gbApplyChannel.Visible = applyvisible;
        }


        #endregion


        #region =============== User Functions ===============

        /// <summary>
        /// In modify mode only Save and the parameter group stay enabled. The schedule can be
        /// rewritten under its current name, but the initial delay and deposition settings are
        /// locked.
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
        /// View mode disables every editing control and all three save and load buttons.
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

        private void InitTimeText()
        {
            this.s1TB_InitDuration.UnitTime = 0;
            this.s1TB_DepDuration.UnitTime = 0;
            this.s1TB_QuietTime.UnitTime = 0;
        }

        protected override void InitControl()
        {
            this.InitTimeText();

            // The IRange items are RangeItem objects. UpdateControl casts the selection back to
            // RangeItem, and GetCbCtrlIRangeIndex matches items by RangeItem.Index.
            cbIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());

            // All four option combos get the same two values in the same order. That is why
            // CheckError can compare the mid and final options by SelectedIndex.
            comboDepOption.Items.Add(eRefOption.VS_RE);
            comboDepOption.Items.Add(eRefOption.VS_OCP);

            comboInitPotOption.Items.Add(eRefOption.VS_RE);
            comboInitPotOption.Items.Add(eRefOption.VS_OCP);

            comboMidPotOption.Items.Add(eRefOption.VS_RE);
            comboMidPotOption.Items.Add(eRefOption.VS_OCP);

            comboFinalPotOption.Items.Add(eRefOption.VS_RE);
            comboFinalPotOption.Items.Add(eRefOption.VS_OCP);
        }
        
        /// <summary>
        /// When update is true, values flow from the controls into TechSCV; when false, they flow
        /// from TechSCV into the controls. On the true path each combo needs a selection: unboxing
        /// a null SelectedItem to eRefOption throws, and a null RangeItem fails on .Index.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            TechSCV tech = (TechSCV)this._TechData;

            if (update)
            {
                tech.InitialDelay.Enable = chkInitialDelay.Checked;
                tech.InitialDelay.Duration = s1TB_InitDuration.Value;
                tech.InitialDelay.Stability = s1TB_InitStability.Value;

                tech.Deposition.Enable = chkDeposition.Checked;
                tech.Deposition.Potential = s1TB_DepPotential.Value;
                tech.Deposition.Option = (eRefOption)comboDepOption.SelectedItem;
                tech.Deposition.Duration = s1TB_DepDuration.Value;

                tech.QuietTime = s1TB_QuietTime.Value;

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

                // The stored value is the range's own Index, not its position in the combo, so a
                // change in the range list's order does not change saved data.
                tech.IRangeIndex = ((RangeItem)cbIRange.SelectedItem).Index;
            }
            else
            {
                this.chkInitialDelay.Checked = tech.InitialDelay.Enable;
                this.s1TB_InitDuration.Value = tech.InitialDelay.Duration;
                this.s1TB_InitStability.Value = tech.InitialDelay.Stability;

                this.chkDeposition.Checked = tech.Deposition.Enable;
                this.s1TB_DepPotential.Value = tech.Deposition.Potential;
                // The enum is boxed here, and ComboBox matches items with Equals, so the stored
                // option selects the entry with the same enum value.
                this.comboDepOption.SelectedItem = tech.Deposition.Option;
                this.s1TB_DepDuration.Value = tech.Deposition.Duration;

                this.s1TB_QuietTime.Value = tech.QuietTime;

                this.s1TB_InitPot.Value = tech.InitPotential;
                this.comboInitPotOption.SelectedItem = tech.InitOption;

                this.s1TB_MidPot.Value = tech.MidPotential;
                this.comboMidPotOption.SelectedItem = tech.MidOption;

                this.s1TB_FinalPot.Value = tech.FinalPotential;
                this.comboFinalPotOption.SelectedItem = tech.FinalOption;

                this.s1TB_ScanRate.Value = tech.ScanRate;
                this.s1tbSegCount.Value = tech.Segment;
                this.s1TB_SampPeriod.Value = tech.SamplePeriod;

                this.s1TB_LimitI.Value = tech.LimitCurrent;

                // The stored range Index is converted back to a combo position, because the two
                // can differ.
                this.cbIRange.SelectedIndex = this.GetCbCtrlIRangeIndex(tech.IRangeIndex);
            }
        }

        /// <summary>
        /// Combobox컨트롤의 Index를 Data의 Index에 맞게 재계산하여 반환
        /// </summary>
        /// <param name="irange"></param>
        /// <returns></returns>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            // If no item has a matching Index, the method falls back to 0, the first entry. For
            // items with Index 2, 3 and 5, irange 5 returns 2 and irange 4 returns 0. With an
            // empty list it still returns 0.
            int result = 0;

            for (int i = 0; i < this.cbIRange.Items.Count; i++)
            {
                if (((RangeItem)this.cbIRange.Items[i]).Index == irange)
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
                // UpdateControl with its default true argument copies the current control values
                // into _TechData, so the save uses what is on screen.
                this.UpdateControl();

                SeqData seqData = new SeqData();

                seqData.Type = this._SeqType;
                seqData.Report = this._TestReport;
                seqData.TechData = this._TechData;
                // SchData is derived from the technique object, so it matches the values just
                // copied from the controls.
                seqData.SchData = TechSCV.ConvertToSchData((TechSCV)this._TechData);

                // The saved set holds exactly one SeqData, built from this form's type, report and
                // technique.
                SeqDataSet seqDataSet = new SeqDataSet(this.FileName, this._RangeItemSet);
                seqDataSet.SeqDataList.Add(seqData);

                // A false return from Save gives the plain Save_Error message, while an exception
                // gives the same message prefixed with its text. The method returns true only when
                // Save succeeds without throwing.
                if (!SeqDataSet.Save(this.FileName, seqDataSet))
                {
                    this._LastErrMsg = Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception e)
            {
                // The message reads "[exception message] : " followed by the Save_Error resource
                // text.
                this._LastErrMsg = string.Format("[{0}] : {1}", e.Message, Properties.Resources.Save_Error);
                return false;
            }

            return true;
        }


        #endregion


        #region =============== Events ===============

        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            // In normal mode the group follows its checkbox. In view or modify mode it stays
            // disabled even when loaded data checks the box, matching SetModifyMode and
            // SetViewMode.
            if (!this._View && !this._Modify)
            {
                this.gbInitialDelay.Enabled = this.chkInitialDelay.Checked;
            }
            else
            {
                this.gbInitialDelay.Enabled = false;
            }
        }

        private void chkDeposition_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._View && !this._Modify)
            {
                this.gbDeposition.Enabled = this.chkDeposition.Checked;
            }
            else
            {
                this.gbDeposition.Enabled = false;
            }
        }

        /// <summary>
        /// This handler is wired to ValueChanged, SelectionChangeCommitted and checkbox Click.
        /// SelectionChangeCommitted and Click fire on user action, not when code sets SelectedItem
        /// or Checked.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            this.Changed(true);
        }


        #endregion



        /// <summary>
        /// Returns true when an error is found and puts the message in _LastErrMsg. It reads the
        /// controls, not _TechData. With mid 0.5 and final 0.5 both VS_RE it fails, while 0.5 VS_RE
        /// against 0.5 VS_OCP passes. Only a scan rate of exactly zero is rejected.
        /// </summary>
        protected override bool CheckError()
        {
            // Mid == Final
            if (s1TB_MidPot.Value == s1TB_FinalPot.Value &&
                comboMidPotOption.SelectedIndex == comboFinalPotOption.SelectedIndex)
            {
                this._LastErrMsg = Properties.Resources.MsgCheckError0;
                return true;
            }

            // Scan Rate == 0
            if (this.s1TB_ScanRate.Value == 0)
            {
                this._LastErrMsg = Properties.Resources.MsgScanRateZero;
                return true;
            }

            return false;
        }


        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null, and then the base form disposes its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 컨트롤에 정의된 코드

        /// <summary>
        /// 디자이너에서 필요로 하는 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSCVTest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_InitDuration = new CommonLib.TimeTextBox();
            this.s1TB_InitStability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDeposition = new System.Windows.Forms.GroupBox();
            this.s1TB_DepDuration = new CommonLib.TimeTextBox();
            this.comboDepOption = new System.Windows.Forms.ComboBox();
            this.s1TB_DepPotential = new CommonLib.ExpTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.checkAuto = new System.Windows.Forms.CheckBox();
            this.s1TB_QuietTime = new CommonLib.TimeTextBox();
            this.cbIRange = new System.Windows.Forms.ComboBox();
            this.comboFinalPotOption = new System.Windows.Forms.ComboBox();
            this.comboMidPotOption = new System.Windows.Forms.ComboBox();
            this.s1TB_LimitI = new CommonLib.ExpTextBox();
            this.s1TB_SampPeriod = new CommonLib.ExpTextBox();
            this.s1TB_ScanRate = new CommonLib.ExpTextBox();
            this.s1TB_FinalPot = new CommonLib.ExpTextBox();
            this.s1TB_MidPot = new CommonLib.ExpTextBox();
            this.comboInitPotOption = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.s1TB_InitPot = new CommonLib.ExpTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInitialDelay = new System.Windows.Forms.CheckBox();
            this.chkDeposition = new System.Windows.Forms.CheckBox();
            this.s1tbSegCount = new CommonLib.IntTextBox();
            this.gbApplyChannel.SuspendLayout();
            this.gbInitialDelay.SuspendLayout();
            this.gbDeposition.SuspendLayout();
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
            this.s1TB_InitDuration.TextType = CommonLib.TimeTextBox.eTextType._3_Text;
            this.s1TB_InitDuration.UnitTime = 0D;
            this.s1TB_InitDuration.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_InitStability
            // 
            resources.ApplyResources(this.s1TB_InitStability, "s1TB_InitStability");
            this.s1TB_InitStability.Maximum = double.PositiveInfinity;
            this.s1TB_InitStability.Minimum = double.NegativeInfinity;
            this.s1TB_InitStability.Name = "s1TB_InitStability";
            this.s1TB_InitStability.Value = 0D;
            this.s1TB_InitStability.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            // gbDeposition
            // 
            resources.ApplyResources(this.gbDeposition, "gbDeposition");
            this.gbDeposition.Controls.Add(this.s1TB_DepDuration);
            this.gbDeposition.Controls.Add(this.comboDepOption);
            this.gbDeposition.Controls.Add(this.s1TB_DepPotential);
            this.gbDeposition.Controls.Add(this.label3);
            this.gbDeposition.Controls.Add(this.label4);
            this.gbDeposition.Name = "gbDeposition";
            this.gbDeposition.TabStop = false;
            // 
            // s1TB_DepDuration
            // 
            resources.ApplyResources(this.s1TB_DepDuration, "s1TB_DepDuration");
            this.s1TB_DepDuration.Name = "s1TB_DepDuration";
            this.s1TB_DepDuration.TextType = CommonLib.TimeTextBox.eTextType._3_Text;
            this.s1TB_DepDuration.UnitTime = 0D;
            this.s1TB_DepDuration.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_DepDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboDepOption
            // 
            resources.ApplyResources(this.comboDepOption, "comboDepOption");
            this.comboDepOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDepOption.FormattingEnabled = true;
            this.comboDepOption.Name = "comboDepOption";
            this.comboDepOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_DepPotential
            // 
            resources.ApplyResources(this.s1TB_DepPotential, "s1TB_DepPotential");
            this.s1TB_DepPotential.Maximum = double.PositiveInfinity;
            this.s1TB_DepPotential.Minimum = double.NegativeInfinity;
            this.s1TB_DepPotential.Name = "s1TB_DepPotential";
            this.s1TB_DepPotential.Value = 0D;
            this.s1TB_DepPotential.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gbParam
            // 
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Controls.Add(this.s1tbSegCount);
            this.gbParam.Controls.Add(this.checkAuto);
            this.gbParam.Controls.Add(this.s1TB_QuietTime);
            this.gbParam.Controls.Add(this.cbIRange);
            this.gbParam.Controls.Add(this.comboFinalPotOption);
            this.gbParam.Controls.Add(this.comboMidPotOption);
            this.gbParam.Controls.Add(this.s1TB_LimitI);
            this.gbParam.Controls.Add(this.s1TB_SampPeriod);
            this.gbParam.Controls.Add(this.s1TB_ScanRate);
            this.gbParam.Controls.Add(this.s1TB_FinalPot);
            this.gbParam.Controls.Add(this.s1TB_MidPot);
            this.gbParam.Controls.Add(this.comboInitPotOption);
            this.gbParam.Controls.Add(this.label8);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.label12);
            this.gbParam.Controls.Add(this.s1TB_InitPot);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label10);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.label5);
            this.gbParam.Controls.Add(this.label7);
            this.gbParam.Controls.Add(this.label6);
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            // checkAuto
            // 
            resources.ApplyResources(this.checkAuto, "checkAuto");
            this.checkAuto.Name = "checkAuto";
            this.checkAuto.UseVisualStyleBackColor = true;
            // 
            // s1TB_QuietTime
            // 
            resources.ApplyResources(this.s1TB_QuietTime, "s1TB_QuietTime");
            this.s1TB_QuietTime.Name = "s1TB_QuietTime";
            this.s1TB_QuietTime.TextType = CommonLib.TimeTextBox.eTextType._5_Text;
            this.s1TB_QuietTime.UnitTime = 0D;
            this.s1TB_QuietTime.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_QuietTime.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // cbIRange
            // 
            resources.ApplyResources(this.cbIRange, "cbIRange");
            this.cbIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIRange.FormattingEnabled = true;
            this.cbIRange.Name = "cbIRange";
            this.cbIRange.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // comboFinalPotOption
            // 
            resources.ApplyResources(this.comboFinalPotOption, "comboFinalPotOption");
            this.comboFinalPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFinalPotOption.FormattingEnabled = true;
            this.comboFinalPotOption.Name = "comboFinalPotOption";
            this.comboFinalPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // comboMidPotOption
            // 
            resources.ApplyResources(this.comboMidPotOption, "comboMidPotOption");
            this.comboMidPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMidPotOption.FormattingEnabled = true;
            this.comboMidPotOption.Name = "comboMidPotOption";
            this.comboMidPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_LimitI
            // 
            resources.ApplyResources(this.s1TB_LimitI, "s1TB_LimitI");
            this.s1TB_LimitI.Maximum = double.PositiveInfinity;
            this.s1TB_LimitI.Minimum = double.NegativeInfinity;
            this.s1TB_LimitI.Name = "s1TB_LimitI";
            this.s1TB_LimitI.Value = 0D;
            this.s1TB_LimitI.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_SampPeriod
            // 
            resources.ApplyResources(this.s1TB_SampPeriod, "s1TB_SampPeriod");
            this.s1TB_SampPeriod.Maximum = double.PositiveInfinity;
            this.s1TB_SampPeriod.Minimum = double.NegativeInfinity;
            this.s1TB_SampPeriod.Name = "s1TB_SampPeriod";
            this.s1TB_SampPeriod.Value = 0D;
            this.s1TB_SampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_ScanRate
            // 
            resources.ApplyResources(this.s1TB_ScanRate, "s1TB_ScanRate");
            this.s1TB_ScanRate.Maximum = double.PositiveInfinity;
            this.s1TB_ScanRate.Minimum = double.NegativeInfinity;
            this.s1TB_ScanRate.Name = "s1TB_ScanRate";
            this.s1TB_ScanRate.Value = 0D;
            this.s1TB_ScanRate.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_FinalPot
            // 
            resources.ApplyResources(this.s1TB_FinalPot, "s1TB_FinalPot");
            this.s1TB_FinalPot.Maximum = double.PositiveInfinity;
            this.s1TB_FinalPot.Minimum = double.NegativeInfinity;
            this.s1TB_FinalPot.Name = "s1TB_FinalPot";
            this.s1TB_FinalPot.Value = 0D;
            this.s1TB_FinalPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_MidPot
            // 
            resources.ApplyResources(this.s1TB_MidPot, "s1TB_MidPot");
            this.s1TB_MidPot.Maximum = double.PositiveInfinity;
            this.s1TB_MidPot.Minimum = double.NegativeInfinity;
            this.s1TB_MidPot.Name = "s1TB_MidPot";
            this.s1TB_MidPot.Value = 0D;
            this.s1TB_MidPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboInitPotOption
            // 
            resources.ApplyResources(this.comboInitPotOption, "comboInitPotOption");
            this.comboInitPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInitPotOption.FormattingEnabled = true;
            this.comboInitPotOption.Name = "comboInitPotOption";
            this.comboInitPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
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
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // s1TB_InitPot
            // 
            resources.ApplyResources(this.s1TB_InitPot, "s1TB_InitPot");
            this.s1TB_InitPot.Maximum = double.PositiveInfinity;
            this.s1TB_InitPot.Minimum = double.NegativeInfinity;
            this.s1TB_InitPot.Name = "s1TB_InitPot";
            this.s1TB_InitPot.Value = 0D;
            this.s1TB_InitPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            this.chkInitialDelay.CheckedChanged += new System.EventHandler(this.chkInitialDelay_CheckedChanged);
            this.chkInitialDelay.Click += new System.EventHandler(this.Data_Changed);
            // 
            // chkDeposition
            // 
            resources.ApplyResources(this.chkDeposition, "chkDeposition");
            this.chkDeposition.Name = "chkDeposition";
            this.chkDeposition.UseVisualStyleBackColor = true;
            this.chkDeposition.CheckedChanged += new System.EventHandler(this.chkDeposition_CheckedChanged);
            this.chkDeposition.Click += new System.EventHandler(this.Data_Changed);
            // 
            // s1tbSegCount
            // 
            resources.ApplyResources(this.s1tbSegCount, "s1tbSegCount");
            this.s1tbSegCount.Maximum = 2147483647;
            this.s1tbSegCount.Minimum = 1;
            this.s1tbSegCount.Name = "s1tbSegCount";
            this.s1tbSegCount.Value = 3;
            this.s1tbSegCount.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // FormSCVTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkDeposition);
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbDeposition);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSCVTest";
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.Controls.SetChildIndex(this.gbDeposition, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.chkInitialDelay, 0);
            this.Controls.SetChildIndex(this.chkDeposition, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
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

        #endregion

        private IContainer components;
        private GroupBox gbInitialDelay;
        private Label label1;
        private Label label2;
        private CommonLib.ExpTextBox s1TB_InitStability;
        private GroupBox gbDeposition;
        private CommonLib.ExpTextBox s1TB_DepPotential;
        private Label label3;
        private Label label4;
        private ComboBox comboDepOption;
        private GroupBox gbParam;
        private ComboBox comboInitPotOption;
        private CommonLib.ExpTextBox s1TB_InitPot;
        private Label label6;
        private CommonLib.TimeTextBox s1TB_InitDuration;
        private CommonLib.TimeTextBox s1TB_DepDuration;
        private CommonLib.TimeTextBox s1TB_QuietTime;
        private Label label7;
        private ComboBox comboMidPotOption;
        private CommonLib.ExpTextBox s1TB_MidPot;
        private Label label5;
        private ComboBox comboFinalPotOption;
        private CommonLib.ExpTextBox s1TB_FinalPot;
        private Label label8;
        private Label label9;
        private CommonLib.ExpTextBox s1TB_ScanRate;
        private Label label10;
        private ComboBox cbIRange;
        private CommonLib.ExpTextBox s1TB_LimitI;
        private CommonLib.ExpTextBox s1TB_SampPeriod;
        private Label label12;
        private Label label11;
        private Label label13;
        private CheckBox checkAuto;
        private CheckBox chkInitialDelay;
        private CheckBox chkDeposition;
        /// <summary>
        /// In the designer this box is limited to 1 through int.MaxValue and starts at 3. Its value
        /// becomes TechSCV.Segment.
        /// </summary>
        private CommonLib.IntTextBox s1tbSegCount;
    }
}
