/*
 * Lists data files in a C1FlexGrid and exports them on a BackgroundWorker. Start collects the
 * checked rows, saves the options to _DataConvSetFile (which Initialize reads back), and passes
 * the files and options to DoWork. DoWork calls ExportFile for each file; ExportFile reads records
 * with DataFileReader and opens a text writer or Excel document for a kind of data when its first
 * record arrives. Progress returns through ReportProgress: a bare ConvFactor carries a running
 * percent, and an object array carries the final state and result names. _ConvRows maps each
 * factor to its grid row, and the status column is drawn as a progress bar.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using CommonLib;
using DataManager.CommClass;
using LantaDor.Data;
using LantaDor.Data.SMData;

namespace DataManager
{
    /// <summary>
    /// Converts data files to text (tab, comma or space delimited) or Excel files: one file per
    /// kind of data, per record (_DC), per cycle (_CYC) and impedance (_EIS), beside the source.
    /// </summary>
    public partial class DataExportForm : Form
    {
        /// <summary>
        /// Indexed by kind k (0 general, 1 cycle, 2 EIS), the same order used by headings, kinds,
        /// outs and counts.
        /// </summary>
        private static readonly string[] SheetNames = { "General", "Cycle", "EIS" };
        /// <summary>
        /// Where each heading of DataFileTextWriter's per-record columns sits in
        /// DataFile.GetGeneralUnitTextArray (which adds V-IR and two more aux voltages).
        /// </summary>
        private static readonly int[] GeneralTextCols = { 0, 1, 2, 3, 4, 5, 6, 7, 9, 12, 13, 14, 15, 16, 17, 18 };

        /// <summary>
        /// Used by ExportFile to build headings in the chosen language.
        /// </summary>
        private int _LangIdx;
        /// <summary>
        /// Created in DataExportForm_Load and used by fileListFlexGrid_OwnerDrawCell to draw the
        /// progress bar's frame and fill.
        /// </summary>
        private Pen _pen;
        private Bitmap _bmp;
        /// <summary>
        /// Rebuilt by Start and read by ProgressChanged on the UI thread. Its keys are the
        /// ConvFactor objects stored in each row's UserData.
        /// </summary>
        private Dictionary<ConvFactor, Row> _ConvRows = new Dictionary<ConvFactor, Row>();
        private string _MsgBoxCaption = string.Empty;
        private string _DataConvSetFile = string.Empty;
        private bool _UnitC;
        /// <summary>
        /// Passed to the text arrays for time columns; it defaults to 1 until the host sets it.
        /// </summary>
        private int _TimeFormat = 1;

        #region ==================== Constructor =====================================
        public DataExportForm()
        {
            InitializeComponent();

            // Every eDelimiter value becomes a choice, with Tab selected until saved settings say
            // otherwise.
            foreach (DataFile.eDelimiter delimiter in Enum.GetValues(typeof(DataFile.eDelimiter)))
            {
                cbDelimiter.Items.Add(delimiter);
            }
            cbDelimiter.SelectedItem = DataFile.eDelimiter.Tab;
        }
        #endregion

        #region ==================== Property ========================================
        public string DataConvSetFile
        {
            set { _DataConvSetFile = value; }
        }

        public bool UnitC
        {
            set { _UnitC = value; }
        }

        public int TimeFormat
        {
            set { _TimeFormat = value; }
        }

        public string MsgBoxCaption
        {
            set { _MsgBoxCaption = value; }
        }
        #endregion

        #region ==================== Local Private Function ==========================
        public void Initialize(int langidx)
        {
            SetLanguage(langidx);

            // The saved choices: Excel or text, delimiter, and the kinds of data to write.
            object[] set = CoSerialize.SerializeFromFile<object[]>(_DataConvSetFile);
            // Only an array of exactly five values is applied; otherwise the design defaults
            // (text, all three kinds) stay. The order matches what Start saves: Excel flag,
            // delimiter, general, cycle, EIS.
            if (set != null && set.Length == 5)
            {
                rbExcel.Checked = (bool)set[0];
                rbText.Checked = !(bool)set[0];
                cbDelimiter.SelectedItem = (DataFile.eDelimiter)set[1];
                chkGeneral.Checked = (bool)set[2];
                chkCycle.Checked = (bool)set[3];
                chkEis.Checked = (bool)set[4];
            }
        }

        public void SetLanguage(int langidx)
        {
            _LangIdx = langidx;
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(DataExportForm), null);

            tsbtnOpenDataFile.ToolTipText = Properties.Resources.Add_Data_Files;
            tsbtnStartConvert.ToolTipText = Properties.Resources.Start_Convert;
            tsbtnStopConvert.ToolTipText = Properties.Resources.Stop_Convert;

            // Row 0 holds the column titles: 0 number, 1 select, 2 status, 3 source file, 4 result
            // files.
            fileListFlexGrid.Rows[0].Height = 25;
            fileListFlexGrid[0, 0] = Properties.Resources.Item;
            fileListFlexGrid[0, 1] = Properties.Resources.Select;
            fileListFlexGrid[0, 2] = Properties.Resources.Status;
            fileListFlexGrid[0, 3] = Properties.Resources.Source_Data_File;
            fileListFlexGrid[0, 4] = Properties.Resources.Result_File;
        }

        private void AddRow(bool select, ConvFactor factor)
        {
            Row row = fileListFlexGrid.Rows.Add();
            row.Height = 25;
            row[0] = (row.DataIndex + 1);
            row[1] = select;
            row[2] = factor.Status;
            row[3] = factor.SrcFile;
            row[4] = string.Empty;
            // UserData keeps the factor so that Start can recover it from the row.
            row.UserData = factor;
        }

        /// <summary>
        /// conv is true while a run is active. It disables Start with a grey image, enables Stop,
        /// and locks the options so they cannot change mid-run.
        /// </summary>
        private void EnableToolStripButton(bool conv)
        {
            tsbtnStartConvert.Enabled = !conv;
            tsbtnStartConvert.Image = conv ? Properties.Resources.istart_gray : Properties.Resources.istart;
            tsbtnStopConvert.Enabled = conv;
            tsbtnStopConvert.Image = conv ? Properties.Resources.istop : Properties.Resources.istop_gray;
            groupBoxOption.Enabled = !conv;
        }

        /// <summary>
        /// The columns of one kind of data (0: per record, 1: per cycle, 2: impedance): each
        /// heading with the place of its value in LantaDor's text array of that kind.
        /// </summary>
        private static List<ColInfor> GetColumns(int type, string[] names)
        {
            // For example, type 0 with j=8 maps to index 9 (skipping V-IR), type 2 with j=17 maps
            // to 18, and type 1 keeps j. For type 0, names may hold at most the 16 entries in
            // GeneralTextCols.
            List<ColInfor> cols = new List<ColInfor>();
            for (int j = 0; j < names.Length; j++)
            {
                // The impedance text array has Eoc after Iac, which has no heading.
                int idx = type == 0 ? GeneralTextCols[j] : (type == 2 && j >= 17 ? j + 1 : j);
                cols.Add(new ColInfor(idx, names[j]));
            }
            return cols;
        }

        /// <summary>
        /// Reads one file and writes each kind of data chosen to its own file, created on its first
        /// record. Returns the state the file's row ends with.
        /// </summary>
        private eConvStatus ExportFile(BackgroundWorker worker, ConvFactor cf, bool excel, DataFile.eDelimiter delimiter, bool[] kinds, List<string> results)
        {
            DataFileReader rdr = new DataFileReader(_UnitC);
            // The reader is closed on every path: here when opening fails, and in finally
            // otherwise.
            if (!rdr.Open(cf.SrcFile) || !rdr.IsHeader)
            {
                rdr.Close();
                return eConvStatus.OPENFAILED;
            }

            // Comma gives ",", Space gives " ", and any other value gives a tab. Excel always
            // writes .xlsx, and text writes .csv only for comma.
            string sep = delimiter == DataFile.eDelimiter.Comma ? "," : (delimiter == DataFile.eDelimiter.Space ? " " : "\t");
            string ext = excel ? ".xlsx" : (delimiter == DataFile.eDelimiter.Comma ? ".csv" : ".txt");
            // Built once per file, so the text files and Excel sheets share the same localized
            // headings.
            SIDataToExcel names = new SIDataToExcel();
            names.GenColLanguage(_UnitC, _LangIdx);
            string[][] headings = { names.ColumnGeneral, names.ColumnCycle, names.ColumnEIS };

            // outs[k] stays null until the first record of kind k arrives, then holds a
            // StreamWriter or SIDataToExcel. counts[k] counts the records written of that kind.
            object[] outs = new object[3];
            int[] counts = new int[3];
            eConvStatus status = eConvStatus.COMPLETE;
            int lastpg = 0;
            try
            {
                while (true)
                {
                    // Cancellation is checked before each read, so Stop takes effect between
                    // records. Outputs already created are closed in finally and kept.
                    if (worker.CancellationPending)
                    {
                        status = eConvStatus.USERSTOP;
                        break;
                    }

                    UnitReportGeneralData urgd;
                    UnitReportCycleData urcd;
                    UnitSMEisData used;
                    // A return of -2 writes nothing from this read. A return of -1 still writes
                    // its records before the loop breaks below.
                    int ret = rdr.ReadDatas(out urgd, out urcd, out used, true);
                    object[] recs = { urgd, urcd, used };
                    for (int k = 0; k < 3; k++)
                    {
                        if (ret == -2 || recs[k] == null || !kinds[k])
                        {
                            continue;
                        }
                        if (outs[k] == null)
                        {
                            // The output name comes from the source path, the kind and the
                            // extension. Each kind that gets a file adds its name to results once.
                            cf.SetDstFile(cf.SrcPath, k, ext);
                            results.Add(cf.DstFileName);
                            if (excel)
                            {
                                SIDataToExcel xls = new SIDataToExcel();
                                xls.GenColLanguage(_UnitC, _LangIdx);
                                if (!xls.CreateExcelDocument(cf.DstFile))
                                {
                                    // The exception passes through finally, which closes the
                                    // outputs, and then leaves DoWork, so RunWorkerCompleted
                                    // reports it and the remaining files are not exported.
                                    throw new IOException(xls.LastError);
                                }
                                outs[k] = xls;
                            }
                            else
                            {
                                StreamWriter sw = new StreamWriter(cf.DstFile, false, Encoding.UTF8);
                                sw.WriteLine(string.Join(sep, headings[k]));
                                outs[k] = sw;
                            }
                        }

                        // idx is the 0-based position of this record within its kind.
                        int idx = counts[k]++;
                        if (excel)
                        {
                            // A sheet holds at most ExcelRowLimit records; more go on "General 2", ...
                            SIDataToExcel xls = (SIDataToExcel)outs[k];
                            // With limit L, indexes 0 to L-1 go on "General", L starts "General 2"
                            // and 2L starts "General 3". Each new sheet is created and given
                            // headings when idx is a multiple of L.
                            string sheet = idx < SIDataToExcel.ExcelRowLimit ? SheetNames[k] : string.Format("{0} {1}", SheetNames[k], idx / SIDataToExcel.ExcelRowLimit + 1);
                            if (idx % SIDataToExcel.ExcelRowLimit == 0)
                            {
                                xls.CreateExcelSheet(sheet);
                                xls.WriteColumn(sheet, headings[k]);
                            }
                            if (k == 0) xls.WriteData(sheet, idx + 1, urgd);
                            else if (k == 1) xls.WriteData(sheet, idx + 1, urcd);
                            else xls.WriteData(sheet, idx + 1, used);
                        }
                        else
                        {
                            // The full text array is built, and GetColumns then picks the element
                            // for each heading, so the values follow the heading order.
                            string[] values = k == 0 ? DataFile.GetGeneralUnitTextArray(idx, urgd, delimiter, null, _TimeFormat)
                                            : (k == 1 ? DataFile.GetCycleUnitTextArray(idx, urcd) : DataFile.GetEisUnitTextArray(idx, used, _TimeFormat));
                            ((StreamWriter)outs[k]).WriteLine(string.Join(sep, GetColumns(k, headings[k]).Select(c => values[c.ColIdx])));
                        }
                    }

                    // Breaking only after the writes keeps the records of the last read.
                    if (ret == -1)
                    {
                        break;
                    }

                    int pg = rdr.Percent;
                    // Progress is reported only when the percent changes, not on every record.
                    if (pg != lastpg)
                    {
                        worker.ReportProgress(pg, cf);
                        lastpg = pg;
                    }
                }
            }
            finally
            {
                // Runs after completion, cancellation or an exception, so every opened output is
                // closed.
                foreach (object o in outs)
                {
                    if (o is StreamWriter) ((StreamWriter)o).Close();
                    else if (o is SIDataToExcel) ((SIDataToExcel)o).CloseExcelDocument();
                }
                rdr.Close();
            }
            // COMPLETE unless a cancellation was seen.
            return status;
        }
        #endregion

        #region ==================== Event MSWindows =================================
        private void DataExportForm_Load(object sender, EventArgs e)
        {
            // The highlight text colour at alpha 150 serves both the frame pen and a 100x20
            // gradient from transparent, which is stretched to the bar's width when drawn.
            Color clr = Color.FromArgb(150, fileListFlexGrid.Styles.Highlight.ForeColor);
            _pen = new Pen(clr, 1.0f);

            _bmp = new Bitmap(100, 20);
            Rectangle rect = Rectangle.Empty;
            rect.Size = _bmp.Size;
            using (Graphics g = Graphics.FromImage(_bmp))
            {
                using (Brush b = new LinearGradientBrush(rect, Color.Transparent, clr, LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(b, rect);
                }
            }
            EnableToolStripButton(false);
        }

        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            // The delimiter applies only to text output.
            cbDelimiter.Enabled = rbText.Checked;
        }
        #endregion

        #region ==================== Event Toolstrip =================================
        private void tsbtnOpenDataFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.Add_Data_Files;
            dlg.Multiselect = true;
            dlg.Filter = string.Format("{0} (*.wrd;*.rfd;*.sdo;*.sde;*.seo;*.wdf;*.z#;*.zmf)|*.wrd;*.rfd;*.sdo;*.sde;*.seo;*.wdf;*.z#;*.zmf|{1} (*.*)|*.*",
                                       Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            foreach (string path in dlg.FileNames)
            {
                // Each chosen file is added selected and idle. Adding the same file twice gives
                // two rows with separate ConvFactor objects.
                AddRow(true, new ConvFactor(path, new StatusString(0, eConvStatus.IDLE)));
            }
        }

        private void tsbtnStartConvert_Click(object sender, EventArgs e)
        {
            List<ConvFactor> factors = new List<ConvFactor>();
            // Rebuilt on each Start, so progress is routed only to rows that are checked now.
            _ConvRows.Clear();
            for (int item = 1; item < fileListFlexGrid.Rows.Count; item++)
            {
                Row row = fileListFlexGrid.Rows[item];
                if ((bool)row[1])
                {
                    ConvFactor cf = (ConvFactor)row.UserData;
                    factors.Add(cf);
                    _ConvRows[cf] = row;
                }
            }
            if (factors.Count == 0 || bgWorkerConv.IsBusy)
            {
                return;
            }

            bool[] kinds = { chkGeneral.Checked, chkCycle.Checked, chkEis.Checked };
            // Saved before the run, in the order that Initialize expects.
            CoSerialize.SerializeToFile(_DataConvSetFile, new object[] { rbExcel.Checked, cbDelimiter.SelectedItem, kinds[0], kinds[1], kinds[2] });

            EnableToolStripButton(true);
            // Packed in the order DoWork unpacks: file list, Excel flag, delimiter, kinds.
            bgWorkerConv.RunWorkerAsync(new object[] { factors, rbExcel.Checked, cbDelimiter.SelectedItem, kinds });
        }

        private void tsbtnStopConvert_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; ExportFile sees it before its next read.
            bgWorkerConv.CancelAsync();
        }

        private void fileListFlexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Custom drawing applies only to the status column of data rows.
            if (e.Col == 2 && e.Row > 0)
            {
                StatusString status = (StatusString)(fileListFlexGrid[e.Row, e.Col]);
                if (status == null)
                {
                    return;
                }

                e.Style = fileListFlexGrid.Styles.Highlight;
                e.DrawCell(DrawCellFlags.Background);

                Rectangle rect = e.Bounds;
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(_pen, rect);

                rect = e.Bounds;
                rect.Inflate(-2, -2);
                // The percent scales the bar width with integer math: an inner width of 96 at 50
                // gives 48.
                rect.Width = rect.Width * status.Value / 100;
                e.Graphics.DrawImage(_bmp, rect);

                // The text is drawn after the bar so it stays visible; Handled stops the grid's
                // default drawing.
                e.Text = " " + status.GetStatus();
                e.DrawCell(DrawCellFlags.Content);

                e.Handled = true;
            }
        }
        #endregion

        #region ==================== Event BackgroundWorker ========================
        /// <summary>
        /// Exports the chosen files one after another. Each row's result (its state and the names
        /// of the files written) is reported as it ends.
        /// </summary>
        private void bgWorkerConv_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            List<ConvFactor> factors = (List<ConvFactor>)args[0];
            bool excel = (bool)args[1];
            DataFile.eDelimiter delimiter = (DataFile.eDelimiter)args[2];
            bool[] kinds = (bool[])args[3];

            foreach (ConvFactor cf in factors)
            {
                List<string> results = new List<string>();
                // Resets the row to 0 percent before reading starts.
                worker.ReportProgress(0, cf);
                eConvStatus status = ExportFile(worker, cf, excel, delimiter, kinds, results);
                // The final report is 100 only for COMPLETE and 0 for OPENFAILED or USERSTOP, with
                // the written file names joined by commas.
                worker.ReportProgress(status == eConvStatus.COMPLETE ? 100 : 0, new object[] { cf, status, string.Join(", ", results) });
                // A user stop ends the whole run, so later files keep their earlier state.
                // e.Cancel makes RunWorkerCompleted report the run as cancelled.
                if (status == eConvStatus.USERSTOP)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void bgWorkerConv_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged runs on the UI thread, so the grid can be changed here. Running
            // reports replace the cell with a new StatusString and leave cf.Status unchanged until
            // the end.
            if (e.UserState is ConvFactor)
            {
                // While a file is read its row shows the percent done.
                _ConvRows[(ConvFactor)e.UserState][2] = new StatusString(e.ProgressPercentage, Properties.Resources.Converting_ddd);
            }
            else
            {
                object[] result = (object[])e.UserState;
                ConvFactor cf = (ConvFactor)result[0];
                Row row = _ConvRows[cf];
                // The factor's own StatusString takes the final percent and state and goes back
                // into the row.
                cf.Status.Value = e.ProgressPercentage;
                cf.Status.Status = (eConvStatus)result[1];
                row[2] = cf.Status;
                row[4] = result[2];
            }
            fileListFlexGrid.Refresh();
        }

        private void bgWorkerConv_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after success, cancellation or an exception. e.Error holds an exception thrown
            // out of DoWork, such as the IOException raised when an Excel document cannot be
            // created.
            EnableToolStripButton(false);
            fileListFlexGrid.Refresh();

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
