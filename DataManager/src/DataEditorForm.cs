/*
 * Reads one data file through DataFileReader into three lists of row objects, one for each kind of
 * record, and shows one of those lists in a virtual-mode grid whose columns are the public fields
 * of the row type. The host sets options through the write-only properties, calls Initialize or
 * SetLanguage, and then LoadData. The grid stores no cell values: CellValueNeeded reads each value
 * by reflection from _Rows with _Fields, so ShowRows must replace both before it sets RowCount.
 * The schedule and graph buttons use the loaded file name and header, and do nothing until a file
 * has loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonLib;
using DataManager.CommClass;
using DataManager.Properties;
using LantaDor.Data;
using LantaDor.Data.SMData;
using LantaDor.Sequence.Schedule;

namespace DataManager
{
    /// <summary>
    /// Shows the records of one data file in a grid: per record (GridGenRowData), per cycle
    /// (GridCycRowData) or, for impedance files, per EIS row (GridEisRowData). From the file it opens
    /// the graphs, its schedule and another editor through the events MainForm handles.
    /// </summary>
    public partial class DataEditorForm : Form
    {
        #region Constructor

        /// <summary>
        /// viewOpenFile shows the open-file button, viewOpenSch the schedule button.
        /// </summary>
        public DataEditorForm(bool viewOpenFile, bool viewOpenSch)
        {
            // InitializeComponent must run first, because it creates the buttons and the grid that
            // the next lines configure.
            InitializeComponent();

            tsbtnOpenDataFile.Visible = viewOpenFile;
            tsbtnViewScheduleInfor.Visible = viewOpenSch;

            // In virtual mode the grid asks dgvData_CellValueNeeded for each cell as it is drawn,
            // so large files are never copied into grid cells.
            dgvData.VirtualMode = true;
            dgvData.CellValueNeeded += dgvData_CellValueNeeded;
            // _Title keeps the caption without a file name, and ShowTitle appends the name to it.
            _Title = this.Text;
        }

        #endregion

        #region Member variable

        public event EventHandler OpenSchEditorClick;
        public event EventHandler OpenGeneralGraphClick;
        public event EventHandler OpenCycleGraphClick;
        public event EventHandler OpenEisGraphClick;
        public event EventHandler OpenDataEditorEvent;

        /// <summary>
        /// Stays null until a file opens with a header; while it is null the schedule and view
        /// buttons return without doing anything.
        /// </summary>
        private string _FileName = null;
        private string _Title;
        /// <summary>
        /// Set together with _FileName; it supplies the schedule that is saved for the schedule
        /// editor.
        /// </summary>
        private DataFileHeader _FileHeader = null;
        // The rows shown and the fields of their type, one per grid column.
        private List<object> _Rows = new List<object>();
        /// <summary>
        /// Column i of the grid shows _Fields[i] of each row object, so this array and the columns
        /// are always rebuilt together.
        /// </summary>
        private FieldInfo[] _Fields = new FieldInfo[0];

        /// <summary>
        /// Passed to DataFileReader, and chooses " (C)" or " (Ah)" for the charge column headers.
        /// </summary>
        private bool _UnitC = false;
        /// <summary>
        /// When true, the open dialog starts in _AlwaysOpenPath instead of the OpenPath from the
        /// graph settings.
        /// </summary>
        private bool _EnAlwaysOpenPath = false;
        private string _AlwaysOpenPath = "";
        /// <summary>
        /// Root folder that receives the schedule copies made by the schedule button.
        /// </summary>
        private string _SchTempPath = "";
        private string _MsgBoxCaption = "";
        /// <summary>
        /// Headers read this value when columns are built, but cells read it each time they are
        /// drawn, so a change after LoadData alters the cell format before the headers catch up.
        /// </summary>
        private int _TimeFormat = 0;
        private CommClass.GraphSetEx _GraphSetEx = null;

        public string MsgBoxCaption
        {
            set { this._MsgBoxCaption = value; }
        }
        public bool UnitC
        {
            set { this._UnitC = value; }
        }
        /// <summary>
        /// Kept for the IVMan and ZMAN tools; this window has no button that starts them.
        /// </summary>
        public string IVManPath { private get; set; }
        public string ZManPath { private get; set; }
        /// <summary>
        /// The general graph settings; its OpenPath is where the open-file dialog starts.
        /// </summary>
        public CommClass.GraphSetEx GraphSetEx
        {
            set { this._GraphSetEx = value; }
        }
        public bool EnAlwaysOpenPath
        {
            set { this._EnAlwaysOpenPath = value; }
        }
        public string AlwaysOpenPath
        {
            set { this._AlwaysOpenPath = value; }
        }
        public string SchTempPath
        {
            set { this._SchTempPath = value; }
        }
        /// <summary>
        /// 0: times as hh:mm:ss.fff, 1: in seconds.
        /// </summary>
        public int TimeFormat
        {
            set { this._TimeFormat = value; }
        }

        #endregion

        #region Language & Init

        public void Initialize(int langidx)
        {
            SetLanguage(langidx);
        }

        public void SetLanguage(int langidx)
        {
            // The returned culture becomes Resources.Culture, so the Resources strings used later
            // in message boxes and dialog titles follow the same language.
            DataManager.Properties.Resources.Culture = CommClass.Common.SetLanguage(this, langidx, typeof(DataEditorForm));
            // The translated caption replaces _Title before the file name is appended again.
            _Title = this.Text;
            ShowTitle();
        }

        private void ShowTitle()
        {
            // For example, a _Title of "Data Editor" and the file C:\d\a.wrd give "Data Editor -
            // a.wrd".
            this.Text = (_FileName == null) ? _Title : _Title + " - " + Path.GetFileName(_FileName);
        }

        #endregion

        #region Data

        /// <summary>
        /// Reads the file into the grid: type 0 one row per record, 1 one row per cycle; impedance
        /// files give one row per EIS record either way.
        /// </summary>
        public void LoadData(string filename, int type)
        {
            // All three lists fill in a single pass, because one read can yield any mix of the
            // three kinds; only one list is shown.
            List<object> genRows = new List<object>(), cycRows = new List<object>(), eisRows = new List<object>();

            DataFileReader df = new DataFileReader(_UnitC);
            // A file that opens but has no header counts as failed. Close runs below on both
            // paths.
            bool opened = df.Open(filename) && df.IsHeader;
            if (opened)
            {
                int ret;
                do
                {
                    UnitReportGeneralData gdata;
                    UnitReportCycleData cdata;
                    UnitSMEisData edata;
                    // A return of -1 ends the loop, but the records from that final call are still
                    // added first.
                    ret = df.ReadDatas(out gdata, out cdata, out edata);
                    // Index is 1-based and counts only records of its own kind: the third cycle
                    // record gets 3, however many general records came before it.
                    if (gdata != null) genRows.Add(ToRow(gdata, genRows.Count + 1));
                    if (cdata != null) cycRows.Add(ToRow(cdata, cycRows.Count + 1));
                    if (edata != null) eisRows.Add(ToRow(edata, eisRows.Count + 1));
                } while (ret != -1);
            }
            df.Close();

            // On failure the grid is emptied with the general columns and the title drops the old
            // file name, so nothing from a previous file stays on screen behind the error.
            if (!opened)
            {
                _FileName = null;
                _FileHeader = null;
                ShowRows(typeof(GridGenRowData), new List<object>());
                ShowTitle();
                MessageBox.Show(string.Format("{0}\n{1}", Resources.Failed_File_Open, filename), _MsgBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _FileName = filename;
            _FileHeader = df.FileHeader;
            // Impedance rows take priority: a file with any EIS record shows EIS rows even when
            // type is 1.
            if (eisRows.Count > 0) ShowRows(typeof(GridEisRowData), eisRows);
            else if (type == 1) ShowRows(typeof(GridCycRowData), cycRows);
            else ShowRows(typeof(GridGenRowData), genRows);
            ShowTitle();
        }

        private void ShowRows(Type rowType, List<object> rows)
        {
            // RowCount is cleared before the columns change, so the grid never asks the old _Rows
            // for values through the new _Fields.
            dgvData.RowCount = 0;
            dgvData.Columns.Clear();
            _Rows = rows;
            // End marks the end of a stored list and Auxs is an array: neither is a column.
            _Fields = rowType.GetFields().Where(f => f.Name != "End" && !f.FieldType.IsArray).ToArray();
            foreach (FieldInfo field in _Fields)
            {
                string header = field.Name;
                // For example, with _UnitC false AccQ becomes "AccQ (Ah)", while ChgQs keeps its
                // bare name because it ends in s. With _TimeFormat 1, TestTime becomes "TestTime
                // (s)".
                if (field.Name.EndsWith("Q")) header += _UnitC ? " (C)" : " (Ah)";
                else if (field.FieldType == typeof(TimeSpan)) header += (_TimeFormat == 1) ? " (s)" : "";
                dgvData.Columns.Add(field.Name, header);
            }
            // RowCount is set last, so value requests start only after _Rows and _Fields match.
            dgvData.RowCount = rows.Count;
        }

        private void dgvData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Ignores requests for rows beyond the current list.
            if (e.RowIndex >= _Rows.Count) return;
            object value = _Fields[e.ColumnIndex].GetValue(_Rows[e.RowIndex]);
            if (value is TimeSpan)
            {
                TimeSpan ts = (TimeSpan)value;
                // With format 1 a span of 1:02:03.5 shows as 3723.5. Otherwise
                // CoTypeString.TimeToString formats it.
                value = (_TimeFormat == 1) ? (object)ts.TotalSeconds : CoTypeString.TimeToString(ts);
            }
            e.Value = value;
        }

        private static GridGenRowData ToRow(UnitReportGeneralData d, long index)
        {
            // When Auxs is null, the single Auxiliary value fills AuxV1 and AuxV2 and AuxV3 are 0.
            // A non-null Auxs is read at indexes 0 to 2, so it must hold at least three values.
            double[] auxs = d.Auxs ?? new double[] { d.Auxiliary, 0, 0 };
            return new GridGenRowData
            {
                Index = index, TestTime = d.TestTime, CycNo = d.CycleNo, CycTime = d.CycleTime, StepNo = d.StepNo, StepTime = d.StepTime,
                Current = d.Current, Voltage = d.Voltage, AuxV1 = auxs[0], AuxV2 = auxs[1], AuxV3 = auxs[2], Temp = d.Temperature,
                Ocp = d.Ocp, Power = d.Power, Load = d.Load, AccQ = d.AccQ, AbsQ = d.AbsQ, IRange = d.Range, Rest = d.Rest
            };
        }

        private static GridCycRowData ToRow(UnitReportCycleData d, long index)
        {
            return new GridCycRowData
            {
                Index = index, CycNo = d.CycleNo, ChgQ = d.ChgQ, DchgQ = d.DChgQ, AccQ = d.AccQ, ChgE = d.ChgEgy, DchgE = d.DChgEgy,
                AccE = d.AccEgy, CEff = d.CoulEff, EEff = d.EgyEff, MaxV = d.MaxV, ChgLV = d.ChgLastV, DchgLV = d.DChgLastV,
                ChgQs = d.ChgQs, DchgQs = d.DChgQs
            };
        }

        /// <summary>
        /// Auxs is copied into the row, but ShowRows skips array fields, so it never becomes a
        /// column.
        /// </summary>
        private static GridEisRowData ToRow(UnitSMEisData d, long index)
        {
            return new GridEisRowData
            {
                Index = index, TestTime = d.TestTime, FileNo = d.FileNo, FileTime = d.FileTime, CycNo = d.CycleNo, CycTime = d.CycleTime,
                StepNo = d.StepNo, StepTime = d.StepTime, Frequency = d.Frequency, Zre = d.Zre, Zim = d.Zim, Zmag = d.Zmag,
                Zphase = d.ZPhase, Vdc = d.Vdc, Idc = d.Idc, Vac = d.Vac, Iac = d.Iac, Eoc = d.Eoc, Temperature = d.Temperature,
                Auxs = d.Aux, Setting = d.Setting
            };
        }

        #endregion

        #region Actions

        private void tsbtnOpenDataFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Resources.Open_Data_File;
            // When EnAlwaysOpenPath is false and no GraphSetEx was given, the start folder is
            // null.
            ofd.InitialDirectory = _EnAlwaysOpenPath ? _AlwaysOpenPath : _GraphSetEx?.OpenPath;
            ofd.Filter = string.Format(
                "{0} (*.wrd;*.wcd;*.rfd;*.sdo;*.sde;*.seo;*.wdf;*.z#;*.csv;*.zmf)|*.wrd;*.wcd;*.rfd;*.sdo;*.sde;*.seo;*.wdf;*.z#;*.csv;*.zmf|{1} (*.*)|*.*",
                Resources.Data_Files, Resources.All_Files);

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // This button always opens the per-record view (type 0). The folder is stored in
                // the graph settings whether or not LoadData could read the file.
                LoadData(ofd.FileName, 0);
                if (_GraphSetEx != null) _GraphSetEx.OpenPath = Path.GetDirectoryName(ofd.FileName);
            }
        }

        private void tsbtnViewScheduleInfor_Click(object sender, EventArgs e)
        {
            if (_FileName == null)
            {
                return;
            }
            // _FileHeader is set whenever _FileName is, so it is non-null here.
            if (_FileHeader.SeqDataSet == null)
            {
                MessageBox.Show(Resources.Msg_NoSchInfor, _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The schedule copy goes into a folder named after the data file, as the graph windows do.
            string path = Path.Combine(_SchTempPath, Path.GetFileName(_FileName));
            Directory.CreateDirectory(path);
            string fileName = Path.Combine(path, Path.GetFileName(_FileHeader.SeqDataSet.FileName));
            SeqDataSet.Save(fileName, _FileHeader.SeqDataSet);

            // Subscribers receive the path of the saved copy, not the path stored in the header.
            OpenSchEditorClick?.Invoke(this, new DataViewerEventArgs(fileName, false, true, -1));
        }

        /// <summary>
        /// Shared by the four view buttons. It raises the given event with the loaded file's name,
        /// and does nothing when no file is loaded or the event has no subscriber.
        /// </summary>
        private void RaiseForFile(EventHandler handler)
        {
            if (_FileName != null)
            {
                handler?.Invoke(this, new DataViewerEventArgs(null, _FileName));
            }
        }

        private void tsbtnGeneralGraph_Click(object sender, EventArgs e)
        {
            RaiseForFile(OpenGeneralGraphClick);
        }

        private void tsbtnCycleGraph_Click(object sender, EventArgs e)
        {
            RaiseForFile(OpenCycleGraphClick);
        }

        private void tsbtnEisGraph_Click(object sender, EventArgs e)
        {
            RaiseForFile(OpenEisGraphClick);
        }

        private void tsbtnDataEditor_Click(object sender, EventArgs e)
        {
            RaiseForFile(OpenDataEditorEvent);
        }

        #endregion
    }
}
