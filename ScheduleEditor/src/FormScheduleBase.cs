/*
 * Base editor form for a schedule file, holding the loaded report and tech data, the file name and
 * a dirty flag. Subclasses fill in the empty virtual hooks for control setup, validation and
 * writing the file. A save runs CheckError first, then Save, which takes one of three paths: a
 * renamed copy in modify mode, SaveFileProc for an existing file, or a SaveAs dialog. The owning
 * window takes part through the CheckSchFile, AssignSchFile and ApplySchFile events, which all
 * share a seEventArgs. Changed keeps the title, the Save button colour and _ChangedData in step.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonLib;

namespace ScheduleEditor
{
    public partial class FormScheduleBase : Form
    {
        protected int _LanguageIndex;

        /// <summary>
        /// SetLanguage builds the dialog caption, the filter and the title from _Caption and
        /// _FileExt, but this class never assigns them, so a subclass must set them before
        /// SetLanguage runs.
        /// </summary>
        protected string _Caption;
        protected string _SaveFileDlgCaption;
        protected string _SaveFileFlt;
        protected string _DefaultFileName;
        protected string _FileExt;

        /// <summary>
        /// btnLoad_Click accepts a file only when the type of its first SeqData equals this value.
        /// </summary>
        protected LantaDor.Sequence.eSeqType _SeqType;

        //////////////////////////////////////////////////////////////////////////
        // Schedule
        protected object _TechData;
        /// <summary>
        /// Replaced when a file is loaded and handed to FormTestInfo; an OK result from that dialog
        /// marks the form as changed.
        /// </summary>
        protected LantaDor.Sequence.TestReport _TestReport;

        protected CommClass.RangeItemSet _RangeItemSet;

        /// <summary>
        /// Only the full constructor sets _View and _Modify. Load uses them to pick the view and
        /// modify setup, and _Modify also sends Save down its rename path.
        /// </summary>
        protected bool _View;
        protected bool _Modify;

        /// <summary>
        /// Dirty flag written only through Changed and read before applying to channels and on
        /// close.
        /// </summary>
        protected bool _ChangedData = false;

        protected string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        private string _FileName = string.Empty;
        /// <summary>
        /// Stays -1 unless the full constructor supplies it; a modify-mode save assigns the new
        /// file to this channel only.
        /// </summary>
        protected int _Channel = -1;
        /// <summary>
        /// Shown when CheckError returns true or SaveSchedule returns false; this class only reads
        /// it.
        /// </summary>
        protected string _LastErrMsg = string.Empty;
        public FormScheduleBase()
        {
            InitializeComponent();
        }
        public FormScheduleBase(int langidx, CommClass.RangeItemSet rangeitemset)
        {
            InitializeComponent();

            // The full constructor below does not set the resource culture.
            Properties.Resources.Culture = CoCulture.GetCultureInfo(langidx);

            _LanguageIndex = langidx;
            _RangeItemSet = rangeitemset;
        }
        /// <summary>
        /// seqdata is dereferenced at once, so a null argument throws here.
        /// </summary>
        public FormScheduleBase(int langidx, int channel, LantaDor.Sequence.Schedule.SeqData seqdata, CommClass.RangeItemSet rangeitemset, string filename, bool modify, bool view)
        {
            InitializeComponent();

            _LanguageIndex = langidx;
            _Channel = channel;
            _TestReport = seqdata.Report;
            _TechData = seqdata.TechData;
            _RangeItemSet = rangeitemset;
            _FileName = filename;
            _Modify = modify;
            _View = view;
        }
        //-----------------------------------------------------------------------
        public void SetLanguage(int langidx, bool applyvisible)
        {
            _LanguageIndex = langidx;
            // The culture must be set first, because the format strings on the next lines are read
            // from the resources.
            Properties.Resources.Culture = CoCulture.SetLanguage<FormScheduleBase>(this, langidx);
            SetChildLanguage(applyvisible);
            _SaveFileDlgCaption = string.Format(Properties.Resources.SaveFileDlgCaption, _Caption);
            _SaveFileFlt = string.Format(Properties.Resources.FileDlgFilter, _Caption, _FileExt);
            Text = _FileName == string.Empty ? _Caption : string.Format("{0} - {1}", _Caption, _FileName);
        }
        public virtual void SetChildLanguage(bool applyvisible)
        {
        }
        //-----------------------------------------------------------------------
        private void SaveFileProc(object sender)
        {
            CommClass.seEventArgs ev = new CommClass.seEventArgs(_FileName);

            if (OnCheckSchFile(sender, ev) && ev.SaveOk)
            {
                if (SaveSchedule() == true)
                {
                    _ = MessageBox.Show(Properties.Resources.Been_saved, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (ev.ApplyChList.Count > 0)
                    {
                        OnAssignSchFile(sender, ev);
                    }
                    Changed(false);
                }
                else
                {
                    _ = MessageBox.Show(_LastErrMsg, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Any exception in these branches is caught and discarded, so the caller gets no error and
        /// _ChangedData keeps its value.
        /// </summary>
        private void Save(object sender)
        {
            try
            {
                if (_Modify)
                {
                    // Modify mode saves under a derived name. For example "C:\sch\a.sch" becomes
                    // "C:\sch\a" plus "_m", and the result and ".sch" go to GetAvailableFileName.
                    string oldfileext = Path.GetExtension(_FileName);
                    string oldfilename = Path.ChangeExtension(FileName, null);
                    if (oldfilename.Substring(oldfilename.Length - 2, 2) != "_m")
                    {
                        oldfilename += "_m";
                    }
                    // _FileName is replaced before the save, so the form points at the new name
                    // even if SaveSchedule fails.
                    _FileName = CoFile.GetAvailableFileName(oldfilename, oldfileext);

                    if (SaveSchedule() == true)
                    {
                        _ = MessageBox.Show(Properties.Resources.Been_saved, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Unlike SaveFileProc, this path skips CheckSchFile and assigns the file
                        // to _Channel alone.
                        CommClass.seEventArgs ev = new CommClass.seEventArgs(_FileName)
                        {
                            PauseChList = new List<int>(),
                            ApplyChList = new List<int>()
                        };
                        ev.ApplyChList.Add(_Channel);
                        OnAssignSchFile(sender, ev);
                        Changed(false);
                    }
                    else
                    {
                        _ = MessageBox.Show(_LastErrMsg, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!string.IsNullOrEmpty(_FileName) && File.Exists(_FileName))
                {
                    SaveFileProc(sender);
                }
                else
                {
                    SaveAs(sender);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Cancelling keeps _FileName. On OK the chosen name is stored before SaveFileProc, so it
        /// stays even if the owner refuses the save.
        /// </summary>
        private void SaveAs(object sender)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                Title = _SaveFileDlgCaption,
                InitialDirectory = CommClass.seStatic.schFolder,
                FileName = Path.GetFileName(_FileName),
                Filter = _SaveFileFlt
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                _FileName = sfd.FileName;
                SaveFileProc(sender);
            }
        }

        //-----------------------------------------------------------------------
        protected virtual void InitControl()
        {
        }
        protected virtual void UpdateControl(bool update = true)
        {
        }
        /// <summary>
        /// Returns true when an error exists, and is expected to leave the text in _LastErrMsg.
        /// </summary>
        protected virtual bool CheckError()
        {
            return false;
        }
        /// <summary>
        /// Returns true on success. The base version always fails, so without an override every
        /// save ends in the error box.
        /// </summary>
        protected virtual bool SaveSchedule()
        {
            return false;
        }

        //-----------------------------------------------------------------------
        protected virtual void SetModifyMode()
        {
        }
        protected virtual void SetViewMode()
        {

        }

        //-----------------------------------------------------------------------
        protected void Changed(bool changed = true)
        {
            if (changed == true)
            {
                _ChangedData = changed;
 
                Text = _FileName == string.Empty ? _Caption : string.Format("{0} - {1}~*", _Caption, _FileName);
                btnSave.ForeColor = Color.Red;
            }
            else
            {
                _ChangedData = changed;
     
                Text = _FileName == string.Empty ? _Caption : string.Format("{0} - {1}", _Caption, _FileName);
                btnSave.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Returns false when no handler exists or the user cancels. On Yes the form is saved, and
        /// e.SchFile is updated only if the save cleared the dirty flag, which matters after a
        /// modify-mode rename. If the save failed, the apply still goes ahead with the file already
        /// in e. On No the last saved file is applied.
        /// </summary>
        protected bool OnApplySchFile(object sender, CommClass.seEventArgs e)
        {
            if (ApplySchFile == null)
            {
                return false;
            }
            if (_ChangedData == true)
            {
                DialogResult result = MessageBox.Show(Properties.Resources.MsgUnsaveDataSaveNApply, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (CheckError() == true)
                    {
                        _ = MessageBox.Show(_LastErrMsg, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    Save(sender);
                    if (_ChangedData == false)
                    {
                        e.SchFile = _FileName;
                    }
                }
                else if (result != DialogResult.No)
                {
                    return false;
                }
            }

            ApplySchFile(sender, e);
            return true;
        }
        /// <summary>
        /// Returns true only when a handler ran; the handler's answer travels back in e.
        /// </summary>
        bool OnCheckSchFile(object sender, CommClass.seEventArgs e)
        {
            if (CheckSchFile == null)
            {
                return false;
            }
            CheckSchFile(sender, e);
            return true;
        }
        bool OnAssignSchFile(object sender, CommClass.seEventArgs e)
        {
            if (AssignSchFile == null)
            {
                return false;
            }
            AssignSchFile(sender, e);
            return true;
        }
        /// <summary>
        /// The mode hooks run before InitControl and UpdateControl(false), so subclasses can adjust
        /// controls before they are filled.
        /// </summary>
        private void FormScheduleBase_Load(object sender, EventArgs e)
        {
            if (_Modify == true)
            {
                SetModifyMode();
            }
            if (_View)
            {
                SetViewMode();
            }

            InitControl();
            UpdateControl(false);
        }
        public event OwnerEventHandler CheckSchFile;
        public event OwnerEventHandler AssignSchFile;
        public event OwnerEventHandler ApplySchFile;
        //-----------------------------------------------------------------------
        public delegate void OwnerEventHandler(object sender, CommClass.seEventArgs e);
        /// <summary>
        /// Validation blocks the save and shows _LastErrMsg instead.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckError() == true)
            {
                _ = MessageBox.Show(_LastErrMsg, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Save(sender);
        }
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (CheckError() == true)
            {
                _ = MessageBox.Show(_LastErrMsg, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SaveAs(sender);
        }
        private void btnTestInfo_Click(object sender, EventArgs e)
        {
            // _View is passed on so the test info dialog opens in the same mode.
            FormTestInfo frm = new FormTestInfo(_TestReport, _LanguageIndex, _View);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                Changed(true);
            }
        }
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Title = string.Format("Open {0} Test File", _Caption),
                InitialDirectory = CommClass.seStatic.schFolder,
                Filter = string.Format("{0} Test Files (*{1})|*{1}", _Caption, _FileExt)
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the first entry of the opened set is used. FileName and the data are
                // replaced without calling Changed, so the title and dirty flag keep their earlier
                // state.
                LantaDor.Sequence.Schedule.SeqDataSet seqSet = LantaDor.Sequence.Schedule.SeqDataSet.Open(openFileDialog1.FileName);
                if (seqSet != null && seqSet.SeqDataList[0].Type == _SeqType)
                {
                    LantaDor.Sequence.Schedule.SeqData seqData = seqSet.SeqDataList[0];

                    FileName = openFileDialog1.FileName;

                    _TestReport = seqData.Report;
                    _TechData = seqData.TechData;

                    UpdateControl(false);
                }
                else
                {
                    _ = MessageBox.Show(string.Format("Invalid {0} test file", _Caption), CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Wired only to radio_all; because the two buttons in the group switch together, this one
        /// event covers both and enables the range box only for the range option.
        /// </summary>
        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            tbApplyChRange.Enabled = radio_range.Checked;
        }
        private void btnChannelApply_Click(object sender, EventArgs e)
        {
            // Applying needs a saved file on disk, because the owner receives only its name.
            if (File.Exists(FileName) == false)
            {
                _ = MessageBox.Show(Properties.Resources.MsgFileNotExist, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (radio_all.Checked)
            {
                // All channels are sent as the true flag with a null list. A range is sent as
                // false plus the indices parsed from the text box.
                _ = OnApplySchFile(this, new CommClass.seEventArgs(FileName, true, null));
            }
            else
            {
                _ = OnApplySchFile(this, new CommClass.seEventArgs(FileName, false, CoStringFilter.GetFilterIndexListII(tbApplyChRange.Text)));
            }
        }
        /// <summary>
        /// This runs after the form has closed, so the prompt gives only Yes or No. If validation
        /// fails here the unsaved changes are lost.
        /// </summary>
        private void FormScheduleBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_ChangedData == true)
            {
                DialogResult result = MessageBox.Show(Properties.Resources.MsgUnsaveDataSaveNExit, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (CheckError() == true)
                    {
                        _ = MessageBox.Show(_LastErrMsg, CommClass.seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    Save(sender);
                }
            }
        }
    }
}
