/*
 * Edits an "Ecorr. vs Time" test: a stability value, a sample period and a total time, kept in a
 * TechECO object alongside a test report. One constructor starts a new test with default data and
 * a free file name; the other passes existing sequence data and the modify or view mode to the
 * base form. UpdateControl copies values between the three input boxes and the TechECO object, in
 * either direction. Loading a file replaces the data and refills the boxes; saving first reads the
 * boxes, then writes a single-entry SeqDataSet. Every value change marks the form as changed.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonLib;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.COR;

namespace ScheduleEditor.TechForm.Corrosion
{
    public partial class FormECOTest : FormScheduleBase
    {
        /// <summary>
        /// Creates a new test: makes a fresh report and technique data and fills them with the
        /// common defaults before choosing a file name.
        /// </summary>
        public FormECOTest(int langidx, CommClass.RangeItemSet rngitemset, bool canapply)
            : base(langidx, rngitemset)
        {
            InitializeComponent();

            _Caption = "Ecorr. vs Time";
            _SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".ecot";
            _SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = eSeqType.ECOTest;

            _TestReport = new LantaDor.Sequence.TestReport();
            _TechData = new TechECO();

            CommClass.seCommon.InitTestReport(_TestReport);
            CommClass.seCommon.InitTechECO((TechECO)_TechData);

            // Remove(0, 1) drops the leading dot, so ".ecot" gives the base path "<schedule
            // folder>\ecot", with ".ecot" passed separately as the extension.
            FileName = CoFile.GetAvailableFileName(
               string.Format("{0}\\{1}", CommClass.seStatic.schFolder, _FileExt.Remove(0, 1)), _FileExt);

            SetLanguage(langidx, canapply);
        }

        /// <summary>
        /// Unlike the new-test constructor, this one creates no report or technique data and sets
        /// no file name. The sequence data, file name, modes and channel all go to the base
        /// constructor.
        /// </summary>
        public FormECOTest(
           string filename, SeqData seqData, int langidx, CommClass.RangeItemSet rngitemset, bool canapply,
           bool modifymode = false, bool viewmode = false, int channel = -1)
           : base(langidx, channel, seqData, rngitemset, filename, modifymode, viewmode)
        {
            InitializeComponent();

            _Caption = "Ecorr. vs Time";
            _SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _FileExt = ".ecot";
            _SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            _SeqType = eSeqType.ECOTest;

            SetLanguage(langidx, canapply);
        }

        public override void SetChildLanguage(bool applyvisible)
        {
            // The language call reapplies resource text to the form. Restoring Text afterwards
            // keeps the caption the form already had.
            string oldCaption = Text;

            CommonLib.CoCulture.SetLanguage<FormECOTest>(this, _LanguageIndex, null);

            Text = oldCaption;

            gbApplyChannel.Visible = applyvisible;
        }

        protected override void SetModifyMode()
        {
            // In modify mode only Save stays enabled, so the existing file can be overwritten but
            // not renamed, reloaded or applied to other channels.
            btnLoad.Enabled = false;
            btnSave.Enabled = true;
            btnSaveAs.Enabled = false;
            gbApplyChannel.Enabled = false;
        }

        protected override void SetViewMode()
        {
            btnLoad.Enabled = false;
            btnSave.Enabled = false;
            btnSaveAs.Enabled = false;
            gbApplyChannel.Enabled = false;
        }

        private void InitTimeText()
        {
            // Overrides the 0.01 UnitTime set in the designer, so the sample period box ends up
            // with the same setting as the total time box.
            s1TB_SampPeriod.UnitTime = 0d;
        }

        protected override void InitControl()
        {
            InitTimeText();
        }

        protected override void UpdateControl(bool update = true)
        {
            // With update true, values flow from the boxes into _TechData, which is what saving
            // needs. With false, they flow from _TechData into the boxes, which is what loading
            // needs.
            TechECO techData = (TechECO)_TechData;

            if (update)
            {
                // Technique Data
                techData.Stability = s1TB_Stability.Value;
                techData.SamplePeriod = s1TB_SampPeriod.Value;
                techData.TotalTime = s1TB_TotalTime.Value;
            }
            else
            {
                // Technique Data
                s1TB_Stability.Value = techData.Stability;
                s1TB_SampPeriod.Value = techData.SamplePeriod;
                s1TB_TotalTime.Value = techData.TotalTime;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = string.Format("Open {0} Test File", _Caption);
            dlg.InitialDirectory = CommClass.seStatic.schFolder;
            dlg.Filter = string.Format("{0} Test Files (*{1})|*{1}", _Caption, _FileExt);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SeqDataSet set = SeqDataSet.Open(dlg.FileName);

                // Only the first entry's type is checked. If the file fails to open or holds
                // another sequence type, an error is shown and the current data is left unchanged.
                if (set != null &&
                   set.SeqDataList[0].Type == _SeqType)
                {
                    SeqData data = set.SeqDataList[0];

                    FileName = dlg.FileName;
                    _TestReport = data.Report;
                    _TechData = (TechECO)data.TechData;

                    // Pushes the loaded values into the boxes; without this call the form would
                    // still show the old values.
                    UpdateControl(false);
                }
                else
                    MessageBox.Show(string.Format("Invalid {0} test file", _Caption),
                       CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override bool SaveSchedule()
        {
            try
            {
                // Pulls the current box values into _TechData so the saved data matches the
                // screen.
                UpdateControl();

                SeqData sData = new SeqData();

                sData.Type = this._SeqType;
                sData.Report = this._TestReport;
                sData.TechData = this._TechData;
                // The schedule data is rebuilt from the technique data on every save, so the two
                // cannot drift apart.
                sData.SchData = TechECO.ConvertToSchData((TechECO)this._TechData);

                SeqDataSet set = new SeqDataSet(FileName, this._RangeItemSet);

                set.SeqDataList.Add(sData);

                // Both a false return and an exception end in false with _LastErrMsg set. An
                // exception's message is put in front of the generic save error.
                if (!SeqDataSet.Save(FileName, set))
                {
                    _LastErrMsg = Properties.Resources.Save_Error;
                    return false;
                }
            }
            catch (Exception ex)
            {
                _LastErrMsg = string.Format("[{0}] : {1}", ex.Message, Properties.Resources.Save_Error);
                return false;
            }

            return true;
        }

        ////////////////////////////////////////////////////////////////////////////////
        //  Control Event
        ////////////////////////////////////////////////////////////////////////////////
        private void Text_ValueChanged(object sender, EventArgs e)
        {
            Changed(true);
        }

        private void Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Changed(true);
        }
    }
}
