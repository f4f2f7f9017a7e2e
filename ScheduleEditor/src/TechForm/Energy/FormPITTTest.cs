/*
 * Edits one PITT schedule: it fills a new TechPITT with defaults or shows the report and tech data
 * loaded into the base form, and writes the result as a sequence file. UpdateControl copies values
 * both ways between the controls and the TechPITT held in _TechData. SaveSchedule copies the
 * screen into that object, builds schedule data from it and saves a SeqDataSet holding one SeqData
 * entry. The event handlers keep the initial-delay checkbox on while any potential is referenced
 * to OCV1, swap the rest-limit inputs by limit type and mark the form as changed. SetModifyMode
 * and SetViewMode lock controls for the two restricted modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLib;
using LantaDor.Sequence.Technique.BAT;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence;
using ScheduleEditor.CommClass;
using ScheduleEditor.Properties;


namespace ScheduleEditor.TechForm.Energy
{
    /// <summary>
    /// Form for the PITT technique; the shared load, save, test-info and channel-apply controls
    /// come from FormScheduleBase, and this class adds the initial-delay and parameter groups.
    /// </summary>
    public class FormPITTTest : FormScheduleBase
    {
        /// <summary>
        /// Dispose frees this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor for a new schedule; canapply is passed to SetLanguage after all fields are
        /// set.
        /// </summary>
        public FormPITTTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            // 이 호출은 디자이너에 필요합니다.
            InitializeComponent();

            // _Caption must be set before the two format calls below, which build the save dialog
            // caption and file filter from it and from _FileExt.
            this._Caption = "PITT";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".pitt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);

            // SaveSchedule writes this type into every SeqData it saves.
            _SeqType = LantaDor.Sequence.eSeqType.PITT;

            // Only a new schedule gets fresh defaults here; the loading constructor keeps the
            // report and tech data the base class takes from seqData.
            this._TestReport = new TestReport();
            this._TechData = new TechPITT();//기법별 데이타
            // The two seCommon calls fill the freshly created objects with default values before
            // anything reads them.
            seCommon.InitTestReport(this._TestReport);
            seCommon.InitTechPITT((TechPITT)_TechData);
            
            // The default name is the first free one in the schedule folder's "pitt" subfolder;
            // Remove(0, 1) drops the leading dot from the extension.
            this.FileName = CommonLib.CoFile.GetAvailableFileName(string.Format(@"{0}\{1}",
                           seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);
            // This runs last, so language resources are applied to controls that already exist.
            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// Constructor for an existing schedule; modifymode, viewmode and channel (default -1) go
        /// to the base constructor with the loaded seqData.
        /// </summary>
        public FormPITTTest(string filename, SeqData seqData, int langidx,
            RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1) :
            base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            // 이 호출은 디자이너에 필요합니다.
            InitializeComponent();
            
            this._Caption = "PITT";
            _SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".pitt";
            _SaveFileFlt = string.Format(Resources.FileDlgFilter, _Caption, _FileExt);
            
            _SeqType = LantaDor.Sequence.eSeqType.PITT;
            SetLanguage(langidx, canapply);
        }
        /// <summary>
        /// applyvisible shows or hides the channel-apply group, apart from applying the language
        /// resources.
        /// </summary>
        public override void SetChildLanguage(bool applyvisible)
        {
            // The form title is saved and put back, because applying the language resources would
            // otherwise overwrite the caption the base form set.
            string orgtitle = this.Text;
            CoCulture.SetLanguage<FormPITTTest>(this, _LanguageIndex, null);
            this.Text = orgtitle;
            gbApplyChannel.Visible = applyvisible;
        }

        /// <summary>
        /// Only the parameters stay editable; the initial delay and the load, save-as and channel
        /// controls are locked.
        /// </summary>
        protected override void SetModifyMode()
        {
            this.btnLoad.Enabled = false;
            // Save stays on in modify mode, so edits are written back to the current FileName,
            // while Save As stays off.
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            gbInitialDelay.Enabled = false;
            gbParam.Enabled = true;

            gbApplyChannel.Enabled = false;
        }
        /// <summary>
        /// Every input and file button is disabled, so the schedule can only be looked at.
        /// </summary>
        protected override void SetViewMode()
        {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnSaveAs.Enabled = false;

            chkInitialDelay.Enabled = false;
            gbInitialDelay.Enabled = false;
            gbParam.Enabled = false;

            gbApplyChannel.Enabled = false;
        }

        //..전체 Control 초기 표시
        protected override void InitControl()
        {
            // The time box sits exactly over the dV box; cbRestLimitType_SelectedIndexChanged
            // shows one or the other, so both share one spot on the form.
            tbRestLimitTime.Location = tbRestLimitdV.Location;

            //current range
            cbIRange.Items.AddRange(this._RangeItemSet.RangeItemList.ToArray());

            // Each potential combo holds only these two boxed enum values, so SelectedItem can
            // always be cast back to eRefOption once something is selected.
            cbInitPotOption.Items.Add(eRefOption.Absolute);
            cbInitPotOption.Items.Add(eRefOption.OCV1);                        

            cbMidPotOption.Items.Add(eRefOption.Absolute);
            cbMidPotOption.Items.Add(eRefOption.OCV1);            
            
            cbFinalPotOption.Items.Add(eRefOption.Absolute);
            cbFinalPotOption.Items.Add(eRefOption.OCV1);

            cbRestLimitType.Items.AddRange(TechPITT.RestLimitTypeStrings);
        }

        /// <summary>
        /// With update true, the control values are copied into _TechData; with false, _TechData is
        /// shown in the controls. The combo items must already exist from InitControl, or the
        /// SelectedItem casts and assignments fail.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            // This cast throws if _TechData holds any other technique type.
            TechPITT td = (TechPITT)this._TechData;
            if (update)
            {
                td.InitialDelay.Enable = chkInitialDelay.Checked;
                td.InitialDelay.Duration = s1TB_InitDuration.Value;
                td.InitialDelay.Stability = s1TB_InitStability.Value;

                td.InitPotential = tbInitPot.Value;
                // With no selection SelectedItem is null, and unboxing null to the enum throws;
                // inside SaveSchedule that surfaces as a save error.
                td.InitOption = (eRefOption)cbInitPotOption.SelectedItem;

                td.MidPotential = tbMidPot.Value;
                td.MidOption = (eRefOption)cbMidPotOption.SelectedItem;

                td.FinalPotential = tbFinalPot.Value;
                td.FinalOption = (eRefOption)cbFinalPotOption.SelectedItem;

                td.StepPotential = tbStepPot.Value;
                td.Interval = tbInterval.Value;

                // The selected index is cast straight to the enum, so the order of
                // RestLimitTypeStrings must match the enum values. With no selection the index is
                // -1, and the byte cast turns it into 255.
                td.RestLimitType = (TechPITT.eRestLimitType)(byte)cbRestLimitType.SelectedIndex;
                td.RestLimitTime = tbRestLimitTime.Value;
                td.RestLimitDeltaV = tbRestLimitdV.Value;
                td.RestLimitDeltaT = tbRestLimitdT.Value;

                td.SamplePeriod = tbSampPeriod.Value;

                td.Segment = s1tbSegCount.Value;

                // This throws if nothing is selected in the current range list; SaveSchedule
                // catches the exception and reports it as a save error.
                td.IRangeIndex = ((RangeItem)cbIRange.SelectedItem).Index;
            }
            else
            {
                chkInitialDelay.Checked = td.InitialDelay.Enable;
                s1TB_InitDuration.Value = td.InitialDelay.Duration;
                s1TB_InitStability.Value = td.InitialDelay.Stability;

                tbInitPot.Value = td.InitPotential;
                // Boxed enum values compare by value, so the stored option selects the matching
                // item added in InitControl.
                cbInitPotOption.SelectedItem = td.InitOption;

                tbMidPot.Value = td.MidPotential;
                cbMidPotOption.SelectedItem = td.MidOption;

                tbFinalPot.Value = td.FinalPotential;
                cbFinalPotOption.SelectedItem = td.FinalOption;

                tbStepPot.Value = td.StepPotential;
                tbInterval.Value = td.Interval;

                // This is the reverse of the cast in the update branch and needs the same matching
                // order.
                cbRestLimitType.SelectedIndex = (int)td.RestLimitType;
                tbRestLimitTime.Value = td.RestLimitTime;
                tbRestLimitdV.Value = td.RestLimitDeltaV;
                tbRestLimitdT.Value = td.RestLimitDeltaT;

                tbSampPeriod.Value = td.SamplePeriod;

                s1tbSegCount.Value = td.Segment;

                // The combo index is looked up by RangeItem.Index, because list position and range
                // index can differ.
                cbIRange.SelectedIndex = GetCbCtrlIRangeIndex(td.IRangeIndex);

            }
        }

        /// <summary>
        /// Linear search for the list position whose RangeItem.Index equals irange; for items with
        /// Index 2, 3 and 5 and irange 5 it returns 2.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            // If no item matches, this falls back to the first entry, so a stored range that is
            // not in the current range set loads as item 0 with no warning.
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

        //..schedule 저장
        protected override bool SaveSchedule()
        {
            try
            {
                // The controls are copied into the tech data first, so the schedule is built from
                // what is on screen and not from the last values loaded.
                UpdateControl(true);

                // A new SeqData is built on each save, holding the current report and tech data
                // objects.
                SeqData seqData = new SeqData();
                seqData.Type = _SeqType;
                seqData.Report = this._TestReport;
                seqData.TechData = this._TechData;
                // SchData is rebuilt from the tech data on every save, so it always matches
                // TechData in the file.
                seqData.SchData = TechPITT.ConvertToSchDataII((TechPITT)this._TechData);

                //..Sequence File
                SeqDataSet seqFile = new SeqDataSet(FileName, this._RangeItemSet);

                // The file holds this single entry.
                seqFile.SeqDataList.Add(seqData); //명령어 추가

                // A false result from SeqDataSet.Save is reported with the localized message only,
                // with no exception text.
                if (SeqDataSet.Save(FileName, seqFile) == false)      //결과 거짓이면 저장 오류
                {
                    _LastErrMsg = Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text goes before the localized error so the cause is shown to the
                // user.
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Resources.Save_Error);
                return false;
            }
            // True is returned only when UpdateControl, the conversion and the save all finished
            // without error.
            return true;
        }
        #region Event Handlers
        /// <summary>
        /// CheckedChanged also fires when Checked is set in code, as in UpdateControl and the two
        /// handlers below, so the group follows those changes too.
        /// </summary>
        private void chkInitialDelay_CheckedChanged(object sender, EventArgs e)
        {
            // In view or modify mode the delay group stays locked whatever the checkbox shows,
            // which matches SetModifyMode and SetViewMode.
            if (this._View == false && this._Modify == false)
            {
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            }
            else
            {
                gbInitialDelay.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by all three potential combos; each one runs Data_Changed first, so the form is
        /// already marked changed when this runs.
        /// </summary>
        private void cbPotOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            TechPITT td = (TechPITT)this._TechData;

            // Any potential referenced to OCV1 forces the initial delay on, since the delay step
            // must run before the reference is taken. The early return skips nothing, as the rest
            // of the handler is the Absolute branch.
            if ((eRefOption)cb.SelectedItem == eRefOption.OCV1)
            {
                if (chkInitialDelay.Checked == false)
                {
                    chkInitialDelay.Checked = true;
                    return;
                }
            }
            else if ((eRefOption)cb.SelectedItem == eRefOption.Absolute)
            {
                // Switching a potential to Absolute clears the initial delay only when no other
                // potential still uses OCV1; then the checkbox goes back to the value stored in
                // the tech data, not to unchecked.
                if ((eRefOption)cbInitPotOption.SelectedItem == eRefOption.Absolute &&
                    (eRefOption)cbMidPotOption.SelectedItem == eRefOption.Absolute &&
                    (eRefOption)cbFinalPotOption.SelectedItem == eRefOption.Absolute)
                {
                    // When Checked actually changes here, chkInitialDelay_CheckedChanged updates
                    // the delay group to match.
                    chkInitialDelay.Checked = td.InitialDelay.Enable;
                }
            }

        }
        /// <summary>
        /// When Click fires the checkbox has already toggled, so Checked being false here means the
        /// user has just unchecked it.
        /// </summary>
        private void chkInitialDelay_Click(object sender, EventArgs e)
        {
            if (chkInitialDelay.Checked == false)
            {
                // Unchecking the initial delay is undone while any of the three potentials still
                // uses OCV1, so the checkbox cannot stay off in that case.
                if ((eRefOption)cbInitPotOption.SelectedItem == eRefOption.OCV1 ||
                    (eRefOption)cbMidPotOption.SelectedItem == eRefOption.OCV1 ||
                    (eRefOption)cbFinalPotOption.SelectedItem == eRefOption.OCV1)
                {
                    chkInitialDelay.Checked = true;
                }
            }
            // This runs after the guard above, so a click that was reverted still marks the form
            // as changed.
            Changed(true);
        }

        /// <summary>
        /// Example: index 1 sets the label to the |dV/dt| text, hides the time box and shows the dV
        /// and dT boxes in its place.
        /// </summary>
        private void cbRestLimitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means a time limit and any other index means a |dV/dt| limit that uses both
            // the dV and the dT boxes. This holds only while index 0 of RestLimitTypeStrings is
            // the time type.
            this.lblRestLimit.Text = cbRestLimitType.SelectedIndex == 0 ? "Time(s) :" : "|dV/dt|(V/s) :"; 
            // Only one of the time box and the dV box is visible at a time, which is why
            // InitControl can put them at the same location.
            this.tbRestLimitTime.Visible = cbRestLimitType.SelectedIndex == 0 ? true : false;
            this.tbRestLimitdV.Visible = cbRestLimitType.SelectedIndex == 0 ? false : true;
            this.tbRestLimitdT.Visible = cbRestLimitType.SelectedIndex == 0 ? false : true;
        }

        /// <summary>
        /// Wired to ValueChanged of the value boxes and to SelectionChangeCommitted of the combos;
        /// the combo event fires only for user selections, not for SelectedIndex or SelectedItem
        /// set in code.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            Changed(true);
        }
        #endregion Event Handlers



        /// <summary>
        /// Releases the components container, then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPITTTest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_InitDuration = new CommonLib.TimeTextBox();
            this.s1TB_InitStability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.tbInterval = new CommonLib.TimeTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbRestLimitTime = new CommonLib.TimeTextBox();
            this.tbRestLimitdT = new CommonLib.TimeTextBox();
            this.cbRestLimitType = new System.Windows.Forms.ComboBox();
            this.tbRestLimitdV = new CommonLib.ExpTextBox();
            this.lblRestLimit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSampPeriod = new CommonLib.TimeTextBox();
            this.cbIRange = new System.Windows.Forms.ComboBox();
            this.cbMidPotOption = new System.Windows.Forms.ComboBox();
            this.cbFinalPotOption = new System.Windows.Forms.ComboBox();
            this.tbStepPot = new CommonLib.ExpTextBox();
            this.tbMidPot = new CommonLib.ExpTextBox();
            this.tbFinalPot = new CommonLib.ExpTextBox();
            this.cbInitPotOption = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbInitPot = new CommonLib.ExpTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInitialDelay = new System.Windows.Forms.CheckBox();
            this.s1tbSegCount = new CommonLib.IntTextBox();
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
            this.gbInitialDelay.Controls.Add(this.s1TB_InitDuration);
            this.gbInitialDelay.Controls.Add(this.s1TB_InitStability);
            this.gbInitialDelay.Controls.Add(this.label2);
            this.gbInitialDelay.Controls.Add(this.label1);
            resources.ApplyResources(this.gbInitialDelay, "gbInitialDelay");
            this.gbInitialDelay.Name = "gbInitialDelay";
            this.gbInitialDelay.TabStop = false;
            // 
            // s1TB_InitDuration
            // 
            resources.ApplyResources(this.s1TB_InitDuration, "s1TB_InitDuration");
            this.s1TB_InitDuration.Name = "s1TB_InitDuration";
            this.s1TB_InitDuration.TextType = CommonLib.TimeTextBox.eTextType.FullText;
            this.s1TB_InitDuration.UnitTime = 0;
            this.s1TB_InitDuration.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitDuration.ValueChanged += new System.EventHandler(this.Data_Changed);
            //
            // s1TB_InitStability
            // 
            resources.ApplyResources(this.s1TB_InitStability, "s1TB_InitStability");
            this.s1TB_InitStability.Maximum = Double.PositiveInfinity;
            this.s1TB_InitStability.Minimum = Double.NegativeInfinity;
            this.s1TB_InitStability.Name = "s1TB_InitStability";
            this.s1TB_InitStability.Value = 0;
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
            this.gbParam.Controls.Add(this.s1tbSegCount);
            this.gbParam.Controls.Add(this.tbInterval);
            this.gbParam.Controls.Add(this.label5);
            this.gbParam.Controls.Add(this.tbRestLimitTime);
            this.gbParam.Controls.Add(this.tbRestLimitdT);
            this.gbParam.Controls.Add(this.cbRestLimitType);
            this.gbParam.Controls.Add(this.tbRestLimitdV);
            this.gbParam.Controls.Add(this.lblRestLimit);
            this.gbParam.Controls.Add(this.label4);
            this.gbParam.Controls.Add(this.tbSampPeriod);
            this.gbParam.Controls.Add(this.cbIRange);
            this.gbParam.Controls.Add(this.cbMidPotOption);
            this.gbParam.Controls.Add(this.cbFinalPotOption);
            this.gbParam.Controls.Add(this.tbStepPot);
            this.gbParam.Controls.Add(this.tbMidPot);
            this.gbParam.Controls.Add(this.tbFinalPot);
            this.gbParam.Controls.Add(this.cbInitPotOption);
            this.gbParam.Controls.Add(this.label8);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.tbInitPot);
            this.gbParam.Controls.Add(this.label7);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label3);
            this.gbParam.Controls.Add(this.label6);
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            //tbInterval
            //
            resources.ApplyResources(this.tbInterval, "tbInterval");
            this.tbInterval.Name = "tbInterval";
            this.tbInterval.TextType = CommonLib.TimeTextBox.eTextType.FullText;
            this.tbInterval.UnitTime = 0;
            this.tbInterval.Value = System.TimeSpan.Parse("00:00:00");
            this.tbInterval.ValueChanged += new System.EventHandler(this.Data_Changed);
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbRestLimitTime
            // 
            resources.ApplyResources(this.tbRestLimitTime, "tbRestLimitTime");
            this.tbRestLimitTime.Name = "tbRestLimitTime";
            this.tbRestLimitTime.TextType = CommonLib.TimeTextBox.eTextType.FullText;
            this.tbRestLimitTime.UnitTime = 0;
            this.tbRestLimitTime.Value = System.TimeSpan.Parse("00:00:00");
            this.tbRestLimitTime.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // tbRestLimitdT
            // 
            resources.ApplyResources(this.tbRestLimitdT, "tbRestLimitdT");
            this.tbRestLimitdT.Name = "tbRestLimitdT";
            this.tbRestLimitdT.TextType = CommonLib.TimeTextBox.eTextType.FullText;
            this.tbRestLimitdT.UnitTime = 0;
            this.tbRestLimitdT.Value = System.TimeSpan.Parse("00:00:00");
            this.tbRestLimitdT.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // cbRestLimitType
            // 
            this.cbRestLimitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRestLimitType.FormattingEnabled = true;
            resources.ApplyResources(this.cbRestLimitType, "cbRestLimitType");
            this.cbRestLimitType.Name = "cbRestLimitType";
            this.cbRestLimitType.SelectedIndexChanged += new System.EventHandler(this.cbRestLimitType_SelectedIndexChanged);
            this.cbRestLimitType.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // tbRestLimitdV
            // 
            resources.ApplyResources(this.tbRestLimitdV, "tbRestLimitdV");
            this.tbRestLimitdV.Maximum = Double.PositiveInfinity;
            this.tbRestLimitdV.Minimum = Double.NegativeInfinity;
            this.tbRestLimitdV.Name = "tbRestLimitdV";
            this.tbRestLimitdV.Value = 0;
            this.tbRestLimitdV.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // lblRestLimit
            // 
            resources.ApplyResources(this.lblRestLimit, "lblRestLimit");
            this.lblRestLimit.Name = "lblRestLimit";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbSampPeriod
            // 
            resources.ApplyResources(this.tbSampPeriod, "tbSampPeriod");
            this.tbSampPeriod.Name = "tbSampPeriod";
            this.tbSampPeriod.TextType = CommonLib.TimeTextBox.eTextType.FullText;
            this.tbSampPeriod.UnitTime = 0;
            this.tbSampPeriod.Value = System.TimeSpan.Parse("00:00:00");
            this.tbSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // cbIRange
            // 
            this.cbIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIRange.FormattingEnabled = true;
            resources.ApplyResources(this.cbIRange, "cbIRange");
            this.cbIRange.Name = "cbIRange";
            this.cbIRange.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // cbMidPotOption
            // 
            this.cbMidPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMidPotOption.FormattingEnabled = true;
            resources.ApplyResources(this.cbMidPotOption, "cbMidPotOption");
            this.cbMidPotOption.Name = "cbMidPotOption";
            this.cbMidPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            this.cbMidPotOption.SelectionChangeCommitted += new System.EventHandler(this.cbPotOption_SelectionChangeCommitted);
            // 
            // cbFinalPotOption
            // 
            this.cbFinalPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinalPotOption.FormattingEnabled = true;
            resources.ApplyResources(this.cbFinalPotOption, "cbFinalPotOption");
            this.cbFinalPotOption.Name = "cbFinalPotOption";
            this.cbFinalPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            this.cbFinalPotOption.SelectionChangeCommitted += new System.EventHandler(this.cbPotOption_SelectionChangeCommitted);
            // 
            // tbStepPot
            // 
            resources.ApplyResources(this.tbStepPot, "tbStepPot");
            this.tbStepPot.Maximum = Double.PositiveInfinity;
            this.tbStepPot.Minimum = Double.NegativeInfinity;
            this.tbStepPot.Name = "tbStepPot";
            this.tbStepPot.Value = 0;
            this.tbStepPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            //
            // tbMidPot
            // 
            resources.ApplyResources(this.tbMidPot, "tbMidPot");
            this.tbMidPot.Maximum = Double.PositiveInfinity;
            this.tbMidPot.Minimum = 0;
            this.tbMidPot.Name = "tbMidPot";
            this.tbMidPot.Value = 0;
            this.tbMidPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // tbFinalPot
            // 
            resources.ApplyResources(this.tbFinalPot, "tbFinalPot");
            this.tbFinalPot.Maximum = Double.PositiveInfinity;
            this.tbFinalPot.Minimum = 0;
            this.tbFinalPot.Name = "tbFinalPot";
            this.tbFinalPot.Value = 0;
            this.tbFinalPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // cbInitPotOption
            // 
            this.cbInitPotOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInitPotOption.FormattingEnabled = true;
            resources.ApplyResources(this.cbInitPotOption, "cbInitPotOption");
            this.cbInitPotOption.Name = "cbInitPotOption";
            this.cbInitPotOption.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            this.cbInitPotOption.SelectionChangeCommitted += new System.EventHandler(this.cbPotOption_SelectionChangeCommitted);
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
            // tbInitPot
            // 
            resources.ApplyResources(this.tbInitPot, "tbInitPot");
            this.tbInitPot.Maximum = Double.PositiveInfinity;
            this.tbInitPot.Minimum = 0;
            this.tbInitPot.Name = "tbInitPot";
            this.tbInitPot.Value = 0;
            this.tbInitPot.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            this.chkInitialDelay.Click += new System.EventHandler(this.chkInitialDelay_Click);
            // 
            // s1tbSegCount
            // 
            resources.ApplyResources(this.s1tbSegCount, "s1tbSegCount");
            this.s1tbSegCount.Maximum = 2147483647;
            this.s1tbSegCount.Minimum = 1;
            this.s1tbSegCount.Name = "s1tbSegCount";
            this.s1tbSegCount.Value = 1;
            this.s1tbSegCount.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // FormPITTTest
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPITTTest";
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.chkInitialDelay, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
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

        private System.Windows.Forms.GroupBox gbInitialDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The stability box, like the step and dV boxes, has no lower or upper limit.
        /// </summary>
        private CommonLib.ExpTextBox s1TB_InitStability;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.ComboBox cbInitPotOption;
        /// <summary>
        /// The initial, middle and final potential boxes all have a minimum of 0, while the step
        /// potential box can go negative.
        /// </summary>
        private CommonLib.ExpTextBox tbInitPot;
        private System.Windows.Forms.Label label6;
        private CommonLib.TimeTextBox s1TB_InitDuration;
        private System.Windows.Forms.ComboBox cbFinalPotOption;
        private CommonLib.ExpTextBox tbFinalPot;
        private System.Windows.Forms.Label label8;
        private CommonLib.ExpTextBox tbMidPot;
        private System.Windows.Forms.ComboBox cbIRange;
        private CommonLib.ExpTextBox tbStepPot;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkInitialDelay;
        private System.Windows.Forms.ComboBox cbMidPotOption;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private CommonLib.TimeTextBox tbSampPeriod;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Shown only for the time limit type; its value is still copied to RestLimitTime whatever
        /// type is selected.
        /// </summary>
        private CommonLib.TimeTextBox tbRestLimitTime;
        private CommonLib.TimeTextBox tbRestLimitdT;
        private System.Windows.Forms.ComboBox cbRestLimitType;
        /// <summary>
        /// Shown with tbRestLimitdT for a |dV/dt| limit; both are saved even when the time type is
        /// chosen.
        /// </summary>
        private CommonLib.ExpTextBox tbRestLimitdV;
        private System.Windows.Forms.Label lblRestLimit;
        private System.Windows.Forms.Label label4;
        private CommonLib.TimeTextBox tbInterval;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The designer limits the segment count to between 1 and int.MaxValue and starts it at 1;
        /// its value goes to TechPITT.Segment.
        /// </summary>
        private CommonLib.IntTextBox s1tbSegCount;
    }
}
