/*
 * Edits and saves one potentiostatic corrosion test in a dialog whose controls mirror the fields
 * of a TechPOT object held in the base class's _TechData. FormPOTTest overrides hooks of
 * FormScheduleBase. InitControl fills the combo boxes, and UpdateControl copies values between the
 * controls and TechPOT in either direction. SaveSchedule copies the controls into TechPOT,
 * converts it to schedule data and writes a one-sequence SeqDataSet to FileName. InitControl has
 * to run before a Data-to-UI pass, because combo selections are made by matching items already in
 * the lists. Modify and view modes disable parts of the form, and Data_Changed marks user edits
 * through Changed(true).
 */
namespace ScheduleEditor.TechForm.Corrosion
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using CommonLib;
    using ScheduleEditor.CommClass;
    using LantaDor.Sequence;
    using LantaDor.Sequence.Technique;
    using LantaDor.Sequence.Technique.COR;
    using LantaDor.Sequence.Schedule;
    using ScheduleEditor.Properties;

    #endregion

    /// <summary>
    /// The two constructors differ in where the data comes from: the first builds fresh defaults
    /// and proposes a file name, while the second passes the file name and seqData to the base
    /// constructor and creates no report or technique object itself.
    /// </summary>
    public class FormPOTTest : FormScheduleBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbInitialDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The ExpTextBox fields carry double values, and the designer sets their Minimum and
        /// Maximum to negative and positive infinity.
        /// </summary>
        private CommonLib.ExpTextBox s1TB_InitStability;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.ComboBox comboInitPotOption;
        private CommonLib.ExpTextBox s1TB_InitPot;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The TimeTextBox fields carry TimeSpan values, start at zero and use the NoMinus text
        /// type.
        /// </summary>
        private TimeTextBox s1TB_InitDuration;
        private System.Windows.Forms.ComboBox comboIRange;
        private CommonLib.ExpTextBox s1TB_LimitI;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private CheckBox chkInitialDelay;
        private TimeTextBox s1TB_InitPDuration;
        private System.Windows.Forms.Label label9;
        private TimeTextBox s1TB_FinalPDuration;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboFinalPotOption;
        private CommonLib.ExpTextBox s1TB_FinalPot;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private TimeTextBox s1TB_InitSampPeriod;
        private TimeTextBox s1TB_FinalSampPeriod;

        /// <summary>
        /// Constructor for a new test. It creates default report and technique data.
        /// </summary>
        public FormPOTTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            // Controls are created first, because later steps such as the language pass act on
            // them.
            this.InitializeComponent();

            // _Caption has to be set before the two string.Format calls below, which place it in
            // the save dialog caption and the file filter.
            this._Caption = "Potentiostatic";

            this._SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            this._FileExt = ".pott";
            this._SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
            // _SeqType is copied into SeqData.Type on every save.
            this._SeqType = eSeqType.COR_POT;

            this._TestReport = new TestReport();
            this._TechData = new TechPOT();

            // The seCommon helpers fill the new report and technique objects with defaults, and
            // the TechPOT cast matches the object created just above.
            seCommon.InitTestReport(this._TestReport);
            seCommon.InitTechPOT((TechPOT)this._TechData);

            // Proposes a free file name in a subfolder of schFolder named after the extension
            // without its dot, e.g. ".pott" gives "pott".
            this.FileName = CoFile.GetAvailableFileName(string.Format("{0}\\{1}", seStatic.schFolder, this._FileExt.Remove(0, 1)), this._FileExt);
            // SetLanguage runs last, once the captions, data and file name are in place.
            this.SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// Constructor for an existing sequence. The report and technique data come from seqData
        /// through the base class, so none is created here.
        /// </summary>
        public FormPOTTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply,
            bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            this.InitializeComponent();

            this._Caption = "Potentiostatic";

            this._SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            this._FileExt = ".pott";
            this._SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
            this._SeqType = eSeqType.COR_POT;

            this.SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// applyvisible decides whether the channel-apply group is shown at all, while the mode
        /// methods only enable or disable it.
        /// </summary>
        public override void SetChildLanguage(bool applyvisible)
        {
            // The form title is saved and put back so the language pass, which rewrites control
            // text from resources, does not replace it.
            string tt = this.Text;
            CoCulture.SetLanguage<FormPOTTest>(this, this._LanguageIndex, null);
            this.Text = tt;

            this.gbApplyChannel.Visible = applyvisible;
        }

        /// <summary>
        /// Modify mode allows editing parameters and saving in place but keeps the initial delay,
        /// loading, save-as and channel apply locked.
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
        /// View mode is fully read-only: compared with modify mode, it also disables Save and the
        /// parameter group.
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

        /// <summary>
        /// Sets UnitTime to 0 on the two sampling period boxes, the same value the designer already
        /// gives them.
        /// </summary>
        private void InitTimeText()
        {
            s1TB_InitSampPeriod.UnitTime = 0;
            s1TB_FinalSampPeriod.UnitTime = 0;
        }

        /// <summary>
        /// The option combos hold boxed eRefOption values, so UpdateControl can select them by
        /// assigning the enum directly and can cast SelectedItem straight back.
        /// </summary>
        protected override void InitControl()
        {
            this.InitTimeText();

            // The combo holds RangeItem objects themselves, and UpdateControl casts them back to
            // read Index.
            this.comboIRange.Items.AddRange(this._RangeItemSet.RangeItemList.ToArray());

            this.comboInitPotOption.Items.Add(eRefOption.Reference);
            this.comboInitPotOption.Items.Add(eRefOption.Exact);

            this.comboFinalPotOption.Items.Add(eRefOption.Reference);
            this.comboFinalPotOption.Items.Add(eRefOption.Exact);
        }

        /// <summary>
        /// With the default update=true, values flow from the controls into TechPOT, which is how
        /// SaveSchedule calls it. With update=false, TechPOT is loaded into the controls.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            TechPOT tp = (TechPOT)this._TechData;

            if (update)    // UI -> Data
            {
                tp.InitialDelay.Enable = this.chkInitialDelay.Checked;
                tp.InitialDelay.Duration = this.s1TB_InitDuration.Value;
                tp.InitialDelay.Stability = this.s1TB_InitStability.Value;
                tp.InitPotential = this.s1TB_InitPot.Value;
                // These casts need an item selected in each combo. With no selection they throw,
                // and SaveSchedule reports that as a save error.
                tp.InitOption = (eRefOption)this.comboInitPotOption.SelectedItem;
                tp.InitDuration = this.s1TB_InitPDuration.Value;
                tp.InitSamplePeriod = this.s1TB_InitSampPeriod.Value;

                tp.FinalPotential = this.s1TB_FinalPot.Value;
                tp.FinalOption = (eRefOption)this.comboFinalPotOption.SelectedItem;
                tp.FinalDuration = this.s1TB_FinalPDuration.Value;
                tp.FinalSamplePeriod = this.s1TB_FinalSampPeriod.Value;

                tp.LimitCurrent = this.s1TB_LimitI.Value;
                // IRangeIndex stores RangeItem.Index, not the combo position, and
                // GetCbCtrlIRangeIndex does the reverse mapping on load.
                tp.IRangeIndex = ((RangeItem)this.comboIRange.SelectedItem).Index;
            }

            else    // Data -> UI
            {
                this.chkInitialDelay.Checked = tp.InitialDelay.Enable;
                this.s1TB_InitDuration.Value = tp.InitialDelay.Duration;
                this.s1TB_InitStability.Value = tp.InitialDelay.Stability;
                this.s1TB_InitPot.Value = tp.InitPotential;
                // Selection matches by equality against the enum items added in InitControl, so
                // the combos must already be filled when this runs.
                this.comboInitPotOption.SelectedItem = tp.InitOption;
                this.s1TB_InitPDuration.Value = tp.InitDuration;
                this.s1TB_InitSampPeriod.Value = tp.InitSamplePeriod;

                this.s1TB_FinalPot.Value = tp.FinalPotential;
                this.comboFinalPotOption.SelectedItem = tp.FinalOption;
                this.s1TB_FinalPDuration.Value = tp.FinalDuration;
                this.s1TB_FinalSampPeriod.Value = tp.FinalSamplePeriod;

                this.s1TB_LimitI.Value = tp.LimitCurrent;
                // Falls back to the first range entry when the stored index has no match, so a
                // file whose range is missing from the current set loads without error but
                // silently changes range.
                this.comboIRange.SelectedIndex = this.GetCbCtrlIRangeIndex(tp.IRangeIndex);
            }
        }

        /// <summary>
        /// Maps a stored RangeItem.Index to its position in comboIRange, because combo positions
        /// and range indexes need not line up. It returns 0 when nothing matches or the list is
        /// empty.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            // Worked example: with items whose Index values are 3, 5 and 7, irange 5 gives
            // position 1, while irange 9 matches nothing and gives 0, the first entry.
            int index = 0;

            for (int i = 0; i < this.comboIRange.Items.Count; i++)
            {
                // The first match wins, so if two items share an Index, the later one is never
                // chosen.
                if (((RangeItem)this.comboIRange.Items[i]).Index == irange)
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
                // Pulls the current UI values into _TechData first, so the schedule data built
                // below reflects what the user sees.
                UpdateControl();

                // A new SeqData is built on each save, and it refers to the form's current report
                // and technique objects.
                SeqData seqData = new SeqData();

                seqData.Type = this._SeqType;
                seqData.Report = this._TestReport;
                seqData.TechData = this._TechData;
                // Schedule data is regenerated from the technique data on every save, so edits to
                // SchData alone would not survive.
                seqData.SchData = TechPOT.ConvertToSchData((TechPOT)this._TechData);

                // Each save writes a new set holding only this one sequence.
                SeqDataSet seqDataSet = new SeqDataSet(this.FileName, this._RangeItemSet);

                seqDataSet.SeqDataList.Add(seqData);

                // A false return from Save gives only the generic message, while an exception
                // caught below also carries its own text.
                if (SeqDataSet.Save(this.FileName, seqDataSet) == false)
                {
                    this._LastErrMsg = Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Puts the exception text ahead of the generic save error so the cause stays
                // visible.
                this._LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
                return false;
            }

            // True is returned only when UpdateControl, the conversion and SeqDataSet.Save all
            // finished and Save reported success.
            return true;
        }

        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            // Loading data sets Checked in code, which also raises this event, so in view and
            // modify modes the delay group is forced off rather than following the box.
            if (!_View && !_Modify)
                this.gbInitialDelay.Enabled = this.chkInitialDelay.Checked;
            else
                this.gbInitialDelay.Enabled = false;
        }

        /// <summary>
        /// The check box reports edits through Click rather than CheckedChanged, so Checked set
        /// from code by UpdateControl does not count as an edit.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            // Combos report through SelectionChangeCommitted, which fires only on user picks, so
            // selections set while loading do not mark the form as changed.
            this.Changed(true);
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs for either value of disposing, after the local container has been
            // handled.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOTTest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_InitDuration = new CommonLib.TimeTextBox();
            this.s1TB_InitStability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.s1TB_FinalSampPeriod = new CommonLib.TimeTextBox();
            this.s1TB_FinalPDuration = new CommonLib.TimeTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboFinalPotOption = new System.Windows.Forms.ComboBox();
            this.s1TB_FinalPot = new CommonLib.ExpTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.s1TB_InitSampPeriod = new CommonLib.TimeTextBox();
            this.s1TB_InitPDuration = new CommonLib.TimeTextBox();
            this.comboIRange = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.s1TB_LimitI = new CommonLib.ExpTextBox();
            this.comboInitPotOption = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.s1TB_InitPot = new CommonLib.ExpTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInitialDelay = new System.Windows.Forms.CheckBox();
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
            this.s1TB_InitDuration.TextType = CommonLib.TimeTextBox.eTextType.NoMinus;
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
            // gbParam
            // 
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Controls.Add(this.s1TB_FinalSampPeriod);
            this.gbParam.Controls.Add(this.s1TB_FinalPDuration);
            this.gbParam.Controls.Add(this.label14);
            this.gbParam.Controls.Add(this.comboFinalPotOption);
            this.gbParam.Controls.Add(this.s1TB_FinalPot);
            this.gbParam.Controls.Add(this.label15);
            this.gbParam.Controls.Add(this.label16);
            this.gbParam.Controls.Add(this.s1TB_InitSampPeriod);
            this.gbParam.Controls.Add(this.s1TB_InitPDuration);
            this.gbParam.Controls.Add(this.comboIRange);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.s1TB_LimitI);
            this.gbParam.Controls.Add(this.comboInitPotOption);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.label12);
            this.gbParam.Controls.Add(this.s1TB_InitPot);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label6);
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            // s1TB_FinalSampPeriod
            // 
            resources.ApplyResources(this.s1TB_FinalSampPeriod, "s1TB_FinalSampPeriod");
            this.s1TB_FinalSampPeriod.Name = "s1TB_FinalSampPeriod";
            this.s1TB_FinalSampPeriod.TextType = CommonLib.TimeTextBox.eTextType.NoMinus;
            this.s1TB_FinalSampPeriod.UnitTime = 0D;
            this.s1TB_FinalSampPeriod.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_FinalPDuration
            // 
            resources.ApplyResources(this.s1TB_FinalPDuration, "s1TB_FinalPDuration");
            this.s1TB_FinalPDuration.Name = "s1TB_FinalPDuration";
            this.s1TB_FinalPDuration.TextType = CommonLib.TimeTextBox.eTextType.NoMinus;
            this.s1TB_FinalPDuration.UnitTime = 0D;
            this.s1TB_FinalPDuration.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalPDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Blue;
            this.label14.Name = "label14";
            // 
            // comboFinalPotOption
            // 
            resources.ApplyResources(this.comboFinalPotOption, "comboFinalPotOption");
            this.comboFinalPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFinalPotOption.FormattingEnabled = true;
            this.comboFinalPotOption.Name = "comboFinalPotOption";
            this.comboFinalPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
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
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // s1TB_InitSampPeriod
            // 
            resources.ApplyResources(this.s1TB_InitSampPeriod, "s1TB_InitSampPeriod");
            this.s1TB_InitSampPeriod.Name = "s1TB_InitSampPeriod";
            this.s1TB_InitSampPeriod.TextType = CommonLib.TimeTextBox.eTextType.NoMinus;
            this.s1TB_InitSampPeriod.UnitTime = 0D;
            this.s1TB_InitSampPeriod.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_InitPDuration
            // 
            resources.ApplyResources(this.s1TB_InitPDuration, "s1TB_InitPDuration");
            this.s1TB_InitPDuration.Name = "s1TB_InitPDuration";
            this.s1TB_InitPDuration.TextType = CommonLib.TimeTextBox.eTextType.NoMinus;
            this.s1TB_InitPDuration.UnitTime = 0D;
            this.s1TB_InitPDuration.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitPDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // comboIRange
            // 
            resources.ApplyResources(this.comboIRange, "comboIRange");
            this.comboIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIRange.FormattingEnabled = true;
            this.comboIRange.Name = "comboIRange";
            this.comboIRange.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Name = "label9";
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
            // comboInitPotOption
            // 
            resources.ApplyResources(this.comboInitPotOption, "comboInitPotOption");
            this.comboInitPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInitPotOption.FormattingEnabled = true;
            this.comboInitPotOption.Name = "comboInitPotOption";
            this.comboInitPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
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
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Name = "label11";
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
            // FormPOTTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPOTTest";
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
        #endregion

    }
}
