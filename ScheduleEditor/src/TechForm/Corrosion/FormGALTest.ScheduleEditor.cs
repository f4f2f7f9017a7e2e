/*
 * Provides a Windows Forms editor for a galvanostatic schedule. It covers an optional initial
 * delay, initial and final current with their durations and sample periods, a limit potential and
 * a current range, and it saves them as a one-entry sequence file. The first constructor starts a
 * new schedule from common default test info and technique values. The second takes existing
 * SeqData for editing or viewing. UpdateControl copies values between _TechData and the controls
 * in either direction, and SaveSchedule pulls them from the controls before writing. Each
 * parameter control raises Data_Changed so edits are flagged.
 */
namespace ScheduleEditor.TechForm.Corrosion
{
    using CommClass;
    using CommonLib;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LantaDor.Sequence;
    using LantaDor.Sequence.Schedule;
    using LantaDor.Sequence.Technique.COR;

    /// <summary>
    /// Inherits file handling, modes and channel-apply controls from FormScheduleBase and overrides
    /// its hooks with the galvanostatic fields.
    /// </summary>
    public class FormGALTest: FormScheduleBase  
    {
        #region ================= 생  성  자 =================
        public FormGALTest(int langidx, RangeItemSet rngitemset, bool canapply) : base(langidx, rngitemset)
        {
            InitializeComponent();

            // _Caption feeds both the save dialog caption and the file filter below, so it must be
            // set before them.
            _Caption = "Galvanostatic";

            _SaveFileDlgCaption = string.Format(ScheduleEditor.Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".galt";
            _SaveFileFlt = string.Format(ScheduleEditor.Properties.Resources.FileDlgFilter, _Caption, _FileExt);

            _SeqType = eSeqType.Gal;

            _TestReport = new LantaDor.Sequence.TestReport();   //실험정보 초기화
            _TechData = new TechGAL();                          //기법데이터 초기화

            seCommon.InitTestReport(_TestReport);               //실험정보를 공통값으로 초기화
            seCommon.InitTechGAL((TechGAL)_TechData);           //기법데이터를 공통값으로 초기화
            
            // Remove(0, 1) drops the leading dot, so ".galt" becomes "galt" and the name passed on
            // is the schedule folder plus "\galt", with ".galt" as the extension.
            FileName = CoFile.GetAvailableFileName(string.Format("{0}\\{1}", seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);
            SetLanguage(langidx, canapply); //다국어 설정
        }

        /// <summary>
        /// Unlike the first constructor, this one creates no TestReport or TechGAL here. The
        /// seqData argument goes to the base constructor along with the mode flags and channel.
        /// </summary>
        public FormGALTest(string filename, SeqData seqData, int langidx, RangeItemSet rngitemset, bool canapply, bool modifymode = false, bool viewmode = false, int channel = -1)
            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            InitializeComponent();

            _Caption = "Galvanostatic";

            _SaveFileDlgCaption = string.Format(ScheduleEditor.Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".galt";
            _SaveFileFlt = string.Format(ScheduleEditor.Properties.Resources.FileDlgFilter, _Caption, _FileExt);

            _SeqType = eSeqType.Gal;

            SetLanguage(langidx, canapply); //다국어 설정
        }
        #endregion

        #region ================= Public       Method =================
        /// <summary>
        /// 부모폼 또는 TSequencePage로부터 다국어 설정이 호출되는 ChildSetLanguage
        /// </summary>
        /// <param name="applyvisible"></param>
        public override void SetChildLanguage(bool applyvisible)
        {
            // The form title is saved and put back so the language change does not replace it.
            string caption = this.Text;
            CoCulture.SetLanguage<FormGALTest>(this, _LanguageIndex, null); //다국어 변경
            this.Text = caption;

            gbApplyChannel.Visible = applyvisible;  //채널 적용 영역 Visible 설정
        }
        #endregion

        #region ================= Protected  Method =================
        /// <summary>
        /// In modify mode only the parameter group and Save stay usable. Loading, Save As, the
        /// initial delay and channel apply are locked.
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
        /// View mode disables every input and file button, so the schedule can only be read.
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
        private void InitTimeText()
        {
            //초기/최종 샘플링 주기, 최소값을 0s로 한다.
            s1TB_InitSampPeriod.UnitTime = 0;
            // Both sample-period boxes get a unit time of 0, the minimum the Korean note above
            // asks for.
            s1TB_FinalSampPeriod.UnitTime = 0;
        }
        protected override void InitControl()
        {
            InitTimeText(); //TimeTextBox의 단위 시간 동적 필요한 항목 초기화 처리
            // The combo box is filled in RangeItemList order, and GetCbCtrlIRangeIndex maps stored
            // range indexes back to positions in this list.
            comboIRange.Items.AddRange(_RangeItemSet.RangeItemList.ToArray());
        }
        protected override void UpdateControl(bool update = true)
        {
            TechGAL tgal = (TechGAL)_TechData;
            // True reads the controls into tgal, as SaveSchedule does. False pushes tgal's values
            // onto the controls.
            if (update) //update from control
            {
                tgal.InitialDelay.Enable = chkInitialDelay.Checked;
                tgal.InitialDelay.Duration = s1TB_InitDuration.Value;
                tgal.InitialDelay.Stability = s1TB_InitStability.Value;

                tgal.InitCurrent = s1TB_InitCurr.Value;
                tgal.InitDuration = s1TB_InitPDuration.Value;
                tgal.InitSamplePeriod = s1TB_InitSampPeriod.Value;              
                tgal.FinalCurrent = s1TB_FinalCurr.Value;
                tgal.FinalDuration = s1TB_FinalPDuration.Value;
                tgal.FinalSamplePeriod = s1TB_FinalSampPeriod.Value;
                tgal.LimitPotential = s1TB_LimitPot.Value;
                // The stored value is the RangeItem's own Index, not the combo position. With
                // items of Index 3, 4, 5, picking the second stores 4.
                tgal.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
            }
            else  //update to control
            {
                chkInitialDelay.Checked = tgal.InitialDelay.Enable;
                s1TB_InitDuration.Value = tgal.InitialDelay.Duration;
                s1TB_InitStability.Value = tgal.InitialDelay.Stability;

                s1TB_InitCurr.Value = tgal.InitCurrent;
                s1TB_InitPDuration.Value = tgal.InitDuration;
                s1TB_InitSampPeriod.Value = tgal.InitSamplePeriod;
                s1TB_FinalCurr.Value = tgal.FinalCurrent;
                s1TB_FinalPDuration.Value = tgal.FinalDuration;
                s1TB_FinalSampPeriod.Value = tgal.FinalSamplePeriod;
                s1TB_LimitPot.Value = tgal.LimitPotential;
                // The stored range index is turned back into a list position before selecting it.
                comboIRange.SelectedIndex = GetCbCtrlIRangeIndex(tgal.IRangeIndex);
            }
        }
        /// <summary>
        /// Does a linear search for the item whose Index matches irange. With items of Index 3, 4,
        /// 5, irange 5 returns 2, while irange 9 or an empty list returns 0, so the first item is
        /// selected by default.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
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
        protected override bool SaveSchedule()
        {
            try
            {
                // The screen values are pulled into _TechData first, so the file matches what the
                // user sees.
                UpdateControl(true); //화면 값 갱싱

                SeqData schData = new SeqData();
                schData.Type = _SeqType;
                schData.Report = _TestReport;
                schData.TechData = _TechData;
                // The record holds both the technique object and its converted schedule form from
                // TechGAL.ConvertToSchData.
                schData.SchData = TechGAL.ConvertToSchData((TechGAL)_TechData);
                // Each file holds a data set with exactly this one SeqData entry, tied to the
                // form's range item set.
                SeqDataSet dataSet = new SeqDataSet(FileName, _RangeItemSet);
                dataSet.SeqDataList.Add(schData);

                // A false return from Save and a thrown exception both leave a message in
                // _LastErrMsg. Only the exception case adds the exception text, and true is
                // returned only after a successful save.
                if (!SeqDataSet.Save(FileName, dataSet))
                {
                    _LastErrMsg = ScheduleEditor.Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, ScheduleEditor.Properties.Resources.Save_Error);
                return false;
            }

            return true;
        }
        #endregion

        #region ================= Private 이벤트 핸들러 =================
        private void chkInitialDelay_CheckedChanged(object sender, System.EventArgs e)
        {
            // In view or modify mode the delay group stays disabled whatever the checkbox says.
            // Otherwise it follows the checkbox.
            if (!_View && !_Modify)
                gbInitialDelay.Enabled = chkInitialDelay.Checked;
            else
                gbInitialDelay.Enabled = false;
        }

        private void Data_Changed(object sender, System.EventArgs e)
        {
            // Every parameter control routes here to mark the schedule as changed.
            Changed(true);
        }
        #endregion
     
        #region ================= Component Designer generated code =================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }
        /// <summary>
        /// The checkbox reports edits through Click and the combo box through
        /// SelectionChangeCommitted. WinForms raises these only for user actions, so setting
        /// Checked or SelectedIndex in UpdateControl(false) does not flag a change through them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGALTest));
            this.gbInitialDelay = new System.Windows.Forms.GroupBox();
            this.s1TB_InitDuration = new CommonLib.TimeTextBox();
            this.s1TB_InitStability = new CommonLib.ExpTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.s1TB_FinalSampPeriod = new CommonLib.TimeTextBox();
            this.s1TB_FinalPDuration = new CommonLib.TimeTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.s1TB_FinalCurr = new CommonLib.ExpTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.s1TB_InitSampPeriod = new CommonLib.TimeTextBox();
            this.s1TB_InitPDuration = new CommonLib.TimeTextBox();
            this.comboIRange = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.s1TB_LimitPot = new CommonLib.ExpTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.s1TB_InitCurr = new CommonLib.ExpTextBox();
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
            this.s1TB_InitDuration.TextType = CommonLib.TimeTextBox.eTextType.TotalSecond;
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
            this.gbParam.Controls.Add(this.s1TB_FinalCurr);
            this.gbParam.Controls.Add(this.label15);
            this.gbParam.Controls.Add(this.label16);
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
            // 
            // s1TB_FinalSampPeriod
            // 
            resources.ApplyResources(this.s1TB_FinalSampPeriod, "s1TB_FinalSampPeriod");
            this.s1TB_FinalSampPeriod.Name = "s1TB_FinalSampPeriod";
            this.s1TB_FinalSampPeriod.TextType = CommonLib.TimeTextBox.eTextType.TotalSecond;
            this.s1TB_FinalSampPeriod.UnitTime = 0D;
            this.s1TB_FinalSampPeriod.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_FinalSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_FinalPDuration
            // 
            resources.ApplyResources(this.s1TB_FinalPDuration, "s1TB_FinalPDuration");
            this.s1TB_FinalPDuration.Name = "s1TB_FinalPDuration";
            this.s1TB_FinalPDuration.TextType = CommonLib.TimeTextBox.eTextType.TotalSecond;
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
            // s1TB_FinalCurr
            // 
            resources.ApplyResources(this.s1TB_FinalCurr, "s1TB_FinalCurr");
            this.s1TB_FinalCurr.Maximum = double.PositiveInfinity;
            this.s1TB_FinalCurr.Minimum = double.NegativeInfinity;
            this.s1TB_FinalCurr.Name = "s1TB_FinalCurr";
            this.s1TB_FinalCurr.Value = 0D;
            this.s1TB_FinalCurr.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            this.s1TB_InitSampPeriod.TextType = CommonLib.TimeTextBox.eTextType.TotalSecond;
            this.s1TB_InitSampPeriod.UnitTime = 0D;
            this.s1TB_InitSampPeriod.Value = System.TimeSpan.Parse("00:00:00");
            this.s1TB_InitSampPeriod.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // s1TB_InitPDuration
            // 
            resources.ApplyResources(this.s1TB_InitPDuration, "s1TB_InitPDuration");
            this.s1TB_InitPDuration.Name = "s1TB_InitPDuration";
            this.s1TB_InitPDuration.TextType = CommonLib.TimeTextBox.eTextType.TotalSecond;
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
            // s1TB_LimitPot
            // 
            resources.ApplyResources(this.s1TB_LimitPot, "s1TB_LimitPot");
            this.s1TB_LimitPot.Maximum = double.PositiveInfinity;
            this.s1TB_LimitPot.Minimum = double.NegativeInfinity;
            this.s1TB_LimitPot.Name = "s1TB_LimitPot";
            this.s1TB_LimitPot.Value = 0D;
            this.s1TB_LimitPot.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            // s1TB_InitCurr
            // 
            resources.ApplyResources(this.s1TB_InitCurr, "s1TB_InitCurr");
            this.s1TB_InitCurr.Maximum = double.PositiveInfinity;
            this.s1TB_InitCurr.Minimum = double.NegativeInfinity;
            this.s1TB_InitCurr.Name = "s1TB_InitCurr";
            this.s1TB_InitCurr.Value = 0D;
            this.s1TB_InitCurr.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            // FormGALTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkInitialDelay);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbInitialDelay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormGALTest";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.gbInitialDelay, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.chkInitialDelay, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.gbInitialDelay.ResumeLayout(false);
            this.gbInitialDelay.PerformLayout();
            this.gbParam.ResumeLayout(false);
            this.gbParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbInitialDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CommonLib.ExpTextBox s1TB_InitStability;
        private System.Windows.Forms.GroupBox gbParam;
        private CommonLib.ExpTextBox s1TB_InitCurr;
        private System.Windows.Forms.Label label6;
        private CommonLib.TimeTextBox s1TB_InitDuration;
        private System.Windows.Forms.ComboBox comboIRange;
        private CommonLib.ExpTextBox s1TB_LimitPot;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkInitialDelay;
        private CommonLib.TimeTextBox s1TB_InitPDuration;
        private System.Windows.Forms.Label label9;
        private CommonLib.TimeTextBox s1TB_FinalPDuration;
        private System.Windows.Forms.Label label14;
        private CommonLib.ExpTextBox s1TB_FinalCurr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private CommonLib.TimeTextBox s1TB_InitSampPeriod;
        private CommonLib.TimeTextBox s1TB_FinalSampPeriod;
        #endregion
    }
}
