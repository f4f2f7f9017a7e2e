/*
 * Edits the parameters of a TechGIV technique (initial and final current, scan rate, step current,
 * an optional voltage limit and a current range) and saves them as a single-sequence file with the
 * .givt extension. The first constructor builds fresh report and technique defaults and picks an
 * unused file name. The second passes existing sequence data and a file name to the base form and
 * creates no data of its own. UpdateControl copies values between the controls and _TechData in
 * either direction. SaveSchedule first pulls the control values into the data, then wraps it with
 * the report and converted schedule data for saving, while Data_Changed flags edits and CheckError
 * rejects unusable parameters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LantaDor;
using LantaDor.Sequence;
using LantaDor.Sequence.Technique;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;
using CommonLib;
using ScheduleEditor.CommClass;
using ScheduleEditor.Properties;

namespace ScheduleEditor.TechForm.Energy
{
    public class FormGIVTest : ScheduleEditor.FormScheduleBase
    {
        private IContainer components;

        private GroupBox gbParam;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label13;

        private ExpTextBox tbInitCurrent;
        private ExpTextBox tbFinalCurrent;
        private ExpTextBox tbScanRate;
        private ExpTextBox tbStepCurrent;
        private ExpTextBox tbLimitV;

        private ComboBox comboIRange;
        private CheckBox chkEnableLimitV;


        #region Initializing
        public FormGIVTest(int langidx, RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            this.InitializeComponent();

            this._Caption = "G Stat IV";
            this._SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, this._Caption);
            this._FileExt = ".givt";
            this._SaveFileFlt = string.Format(Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.GIV_Test;

            this._TestReport = new TestReport();
            this._TechData = new TechGIV();

            seCommon.InitTestReport(this._TestReport);
            seCommon.InitTechGIV((TechGIV)_TechData);

            // The extension loses its leading dot to form the folder name, so ".givt" becomes
            // "givt", giving a path like schFolder\givt from which an unused .givt name is chosen.
            this.FileName = CoFile.GetAvailableFileName(
                string.Format("{0}\\{1}", seStatic.schFolder, this._FileExt.Remove(0, 1)), this._FileExt);

            base.SetLanguage(langidx, canapply);
        }
        public FormGIVTest(string filename, SeqData seqData
                            , int langidx
                            , RangeItemSet rngitemset, bool canapply
                            , bool modifymode = false, bool viewmode = false
                            , int channel = -1)
                            : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            this.InitializeComponent();

            this._Caption = "G Stat IV";
            this._SaveFileDlgCaption = string.Format(Resources.SaveFileDlgCaption, this._Caption);
            this._FileExt = ".givt";
            this._SaveFileFlt = string.Format(Resources.FileDlgFilter, this._Caption, this._FileExt);
            this._SeqType = eSeqType.GIV_Test;

            base.SetLanguage(langidx, canapply);
        }
        public override void SetChildLanguage(bool applyvisible)
        {
            // The title is kept and put back after the culture pass, so localisation cannot
            // replace it.
            string sTemp = this.Text;

            CommonLib.CoCulture.SetLanguage<FormGIVTest>(this, this._LanguageIndex, null);

            this.Text = sTemp;
            this.gbApplyChannel.Visible = applyvisible;
        }
        /// <summary>
        /// In modify mode only the parameters and plain Save stay usable: no loading, no saving
        /// under a new name and no applying to channels.
        /// </summary>
        protected override void SetModifyMode()
        {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = true;
            this.btnSaveAs.Enabled = false;
            this.gbParam.Enabled = true;
            this.gbApplyChannel.Enabled = false;
        }
        protected override void SetViewMode()
        {
            this.btnLoad.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnSaveAs.Enabled = false;
            this.gbParam.Enabled = false;
            this.gbApplyChannel.Enabled = false;
        }
        #endregion Initializing


        #region METHOD
        protected override void InitControl()
        {
            // This must run before UpdateControl(false), which looks up the stored range among
            // these items.
            this.comboIRange.Items.AddRange(this._RangeItemSet.RangeItemList.ToArray());
        }
        /// <summary>
        /// With update true the control values are written into _TechData; with false _TechData is
        /// shown in the controls.
        /// </summary>
        protected override void UpdateControl(bool update = true)
        {
            TechGIV techData = (TechGIV)_TechData;

            if (update)
            {
                techData.InitCurrent = tbInitCurrent.Value;
                techData.FinalCurrent = tbFinalCurrent.Value;
                techData.ScanRate = tbScanRate.Value;
                techData.StepCurrent = tbStepCurrent.Value;

                techData.EnableLimitV = chkEnableLimitV.Checked;
                techData.LimitV = tbLimitV.Value;

                // The RangeItem's own Index is stored, not the combo position, since the two can
                // differ.
                techData.IRangeIndex = ((RangeItem)comboIRange.SelectedItem).Index;
            }
            else
            {
                tbInitCurrent.Value = techData.InitCurrent;
                tbFinalCurrent.Value = techData.FinalCurrent;
                tbScanRate.Value = techData.ScanRate;
                tbStepCurrent.Value = techData.StepCurrent;

                chkEnableLimitV.Checked = techData.EnableLimitV;
                tbLimitV.Value = techData.LimitV;

                this.comboIRange.SelectedIndex = this.GetCbCtrlIRangeIndex(techData.IRangeIndex);
            }
        }

        /// <summary>
        /// Linear search for the combo position whose item Index matches irange, falling back to 0.
        /// Example: items with Index 3, 5 and 7 give 1 for irange 5 and 0 for irange 9.
        /// </summary>
        private int GetCbCtrlIRangeIndex(int irange)
        {
            int result = 0;
            for (int i = 0; i < this.comboIRange.Items.Count; i++)
            {
                if (((RangeItem)this.comboIRange.Items[i]).Index == irange)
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
                // Control values are copied into _TechData first, so the saved file reflects what
                // is on screen.
                this.UpdateControl(true);

                SeqData seqData = new SeqData();
                seqData.Type = this._SeqType;

                seqData.Report = this._TestReport;
                seqData.TechData = this._TechData;
                // The schedule form is derived from the technique data at save time, so both
                // stored forms describe the same parameters.
                seqData.SchData = TechGIV.ConvertToSchData((TechGIV)this._TechData);

                // The set holds exactly one sequence, this form's.
                SeqDataSet seqset = new SeqDataSet(this.FileName, this._RangeItemSet);
                seqset.SeqDataList.Add(seqData);

                if (SeqDataSet.Save(this.FileName, seqset) == false)
                {
                    this._LastErrMsg = Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception is turned into a false return, with its message placed before the
                // generic save error.
                this._LastErrMsg = string.Format("[{0}] : {1}", e.Message, Resources.Save_Error);
                return false;
            }
            return true;
        }

        #region CheckError
        /// <summary>
        /// Shared handler for every parameter control, marking the form as changed.
        /// </summary>
        private void Data_Changed(object sender, EventArgs e)
        {
            this.Changed(true);
        }
        /// <summary>
        /// Returns true when an error is found, and the first failing check sets _LastErrMsg.
        /// Example: initial and final current both 0.001 stop at the first check with
        /// MsgCheckError0.
        /// </summary>
        protected override bool CheckError()
        {
            if (this.tbInitCurrent.Value == this.tbFinalCurrent.Value)
            {
                this._LastErrMsg = Resources.MsgCheckError0;
                return true;
            }
            if (this.tbScanRate.Value == 0)
            {
                this._LastErrMsg = Resources.MsgScanRateZero;
                return true;
            }
            return false;
        }

        #endregion CheckError
        #endregion METHOD


        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region INIT COMP
        /// <summary>
        /// The value boxes get infinite bounds, so they impose no range of their own. The checkbox
        /// reports through Click and the combo through SelectionChangeCommitted, and neither event
        /// fires when UpdateControl(false) sets them in code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGIVTest));
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.chkEnableLimitV = new System.Windows.Forms.CheckBox();
            this.comboIRange = new System.Windows.Forms.ComboBox();
            this.tbLimitV = new CommonLib.ExpTextBox();
            this.tbStepCurrent = new CommonLib.ExpTextBox();
            this.tbScanRate = new CommonLib.ExpTextBox();
            this.tbFinalCurrent = new CommonLib.ExpTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbInitCurrent = new CommonLib.ExpTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbApplyChannel.SuspendLayout();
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
            // gbParam
            // 
            this.gbParam.Controls.Add(this.chkEnableLimitV);
            this.gbParam.Controls.Add(this.comboIRange);
            this.gbParam.Controls.Add(this.tbLimitV);
            this.gbParam.Controls.Add(this.tbStepCurrent);
            this.gbParam.Controls.Add(this.tbScanRate);
            this.gbParam.Controls.Add(this.tbFinalCurrent);
            this.gbParam.Controls.Add(this.label8);
            this.gbParam.Controls.Add(this.label13);
            this.gbParam.Controls.Add(this.tbInitCurrent);
            this.gbParam.Controls.Add(this.label11);
            this.gbParam.Controls.Add(this.label9);
            this.gbParam.Controls.Add(this.label6);
            resources.ApplyResources(this.gbParam, "gbParam");
            this.gbParam.Name = "gbParam";
            this.gbParam.TabStop = false;
            // 
            // chkEnableLimitV
            // 
            resources.ApplyResources(this.chkEnableLimitV, "chkEnableLimitV");
            this.chkEnableLimitV.Name = "chkEnableLimitV";
            this.chkEnableLimitV.UseVisualStyleBackColor = true;
            this.chkEnableLimitV.Click += new System.EventHandler(this.Data_Changed);
            // 
            // comboIRange
            // 
            this.comboIRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIRange.FormattingEnabled = true;
            resources.ApplyResources(this.comboIRange, "comboIRange");
            this.comboIRange.Name = "comboIRange";
            this.comboIRange.SelectionChangeCommitted += new System.EventHandler(this.Data_Changed);
            // 
            // tbLimitV
            // 
            resources.ApplyResources(this.tbLimitV, "tbLimitV");
            this.tbLimitV.Maximum = double.PositiveInfinity;
            this.tbLimitV.Minimum = double.NegativeInfinity;
            this.tbLimitV.Name = "tbLimitV";
            this.tbLimitV.Value = 0D;
            this.tbLimitV.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // tbStepCurrent
            // 
            resources.ApplyResources(this.tbStepCurrent, "tbStepCurrent");
            this.tbStepCurrent.Maximum = double.PositiveInfinity;
            this.tbStepCurrent.Minimum = double.NegativeInfinity;
            this.tbStepCurrent.Name = "tbStepCurrent";
            this.tbStepCurrent.Value = 0D;
            this.tbStepCurrent.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // tbScanRate
            // 
            resources.ApplyResources(this.tbScanRate, "tbScanRate");
            this.tbScanRate.Maximum = double.PositiveInfinity;
            this.tbScanRate.Minimum = double.NegativeInfinity;
            this.tbScanRate.Name = "tbScanRate";
            this.tbScanRate.Value = 0D;
            this.tbScanRate.ValueChanged += new System.EventHandler(this.Data_Changed);
            // 
            // tbFinalCurrent
            // 
            resources.ApplyResources(this.tbFinalCurrent, "tbFinalCurrent");
            this.tbFinalCurrent.Maximum = double.PositiveInfinity;
            this.tbFinalCurrent.Minimum = double.NegativeInfinity;
            this.tbFinalCurrent.Name = "tbFinalCurrent";
            this.tbFinalCurrent.Value = 0D;
            this.tbFinalCurrent.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            // tbInitCurrent
            // 
            resources.ApplyResources(this.tbInitCurrent, "tbInitCurrent");
            this.tbInitCurrent.Maximum = double.PositiveInfinity;
            this.tbInitCurrent.Minimum = double.NegativeInfinity;
            this.tbInitCurrent.Name = "tbInitCurrent";
            this.tbInitCurrent.Value = 0D;
            this.tbInitCurrent.ValueChanged += new System.EventHandler(this.Data_Changed);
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
            // FormGIVTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbParam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormGIVTest";
            this.Controls.SetChildIndex(this.gbApplyChannel, 0);
            this.Controls.SetChildIndex(this.gbParam, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSaveAs, 0);
            this.Controls.SetChildIndex(this.btnTestInfo, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.gbApplyChannel.ResumeLayout(false);
            this.gbApplyChannel.PerformLayout();
            this.gbParam.ResumeLayout(false);
            this.gbParam.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion INIT COMP
    }
}
