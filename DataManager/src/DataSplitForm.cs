/*
 * Lists data files in a grid, one row per file with a select flag, a StatusString progress cell,
 * the source path and an output folder, and splits the selected files on a BackgroundWorker. The
 * Start handler gathers the selected rows into a job list, and DoWork walks that list in order,
 * calling SplitFile for each file. SplitFile routes every record to a writer keyed by the reader's
 * current cycle. Progress comes back through ReportProgress as a row-and-status pair: the
 * ProgressChanged handler writes it into the row's StatusString, and the owner-draw handler paints
 * it as a gradient bar using the pen and bitmap built in the Load handler. _CurrRow holds the row
 * of the latest report, so RunWorkerCompleted can mark the stopped row after a cancel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using DataManager.CommClass;
using LantaDor.Data;

namespace DataManager
{
    /// <summary>
    /// Splits data files into one file per cycle, in the source's own format. The sibling of
    /// SplitBatchDataForm: the same file grid, status cell and Start/Stop buttons.
    /// </summary>
    public partial class DataSplitForm : Form
    {
        /// <summary>
        /// Language index passed to the most recent SetLanguage call.
        /// </summary>
        private int _LangIdx;
        /// <summary>
        /// Frame pen and gradient bitmap are built once in the Load handler and used by every paint
        /// of a status cell.
        /// </summary>
        private Pen _pen;
        private Bitmap _bmp;
        /// <summary>
        /// Row named by the latest progress report; RunWorkerCompleted resets it to null at the end
        /// of each run.
        /// </summary>
        private Row _CurrRow = null;
        private string _MsgBoxCaption = string.Empty;
        /// <summary>
        /// Initial directory of the add-files dialog.
        /// </summary>
        private string _DefaultDataFolder = string.Empty;

        #region ==================== Constructor =====================================
        public DataSplitForm(int langidx)
        {
            InitializeComponent();
            SetLanguage(langidx);
        }
        #endregion

        #region ==================== Property ========================================
        public string DefaultDataFolder
        {
            set { _DefaultDataFolder = value; }
        }

        public string MsgBoxCaption
        {
            set { _MsgBoxCaption = value; }
        }
        #endregion

        #region ==================== Local Private Function ==========================
        /// <summary>
        /// Can be called again at any time to switch language: it sets the resource culture through
        /// Common.SetLanguage, then re-applies the tooltips and the captions of header row 0.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            _LangIdx = langidx;
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(DataSplitForm), null);

            tsbtnOpenDataFile.ToolTipText = Properties.Resources.Add_Data_Files;
            tsbtnStartConvert.ToolTipText = Properties.Resources.Start_Convert;
            tsbtnStopConvert.ToolTipText = Properties.Resources.Stop_Convert;

            // Header columns 0 to 4 are item number, select flag, status, source file and result;
            // AddRow and the Start handler use the same column indexes.
            fileListFlexGrid.Rows[0].Height = 25;
            fileListFlexGrid[0, 0] = Properties.Resources.Item;
            fileListFlexGrid[0, 1] = Properties.Resources.Select;
            fileListFlexGrid[0, 2] = Properties.Resources.Status;
            fileListFlexGrid[0, 3] = Properties.Resources.Source_Data_File;
            fileListFlexGrid[0, 4] = Properties.Resources.Result_File;
        }

        /// <summary>
        /// Column 2 gets a StatusString object, which the draw and progress handlers cast back.
        /// Column 4 gets an output folder, not a file, because SplitFile writes one file per cycle
        /// into it.
        /// </summary>
        private void AddRow(bool select, StatusString status, string srcfile, string dstfile)
        {
            Row row = fileListFlexGrid.Rows.Add();
            row.Height = 25;
            // The item number is the row's DataIndex plus one.
            row[0] = (row.DataIndex + 1);
            row[1] = select;
            row[2] = status;
            row[3] = srcfile;
            row[4] = dstfile;
        }

        /// <summary>
        /// conv is true while a run is active: Start is disabled and grey, and Stop is enabled.
        /// false reverses both buttons and their images.
        /// </summary>
        private void EnableToolStripButton(bool conv)
        {
            tsbtnStartConvert.Enabled = !conv;
            tsbtnStartConvert.Image = conv ? Properties.Resources.istart_gray : Properties.Resources.istart;
            tsbtnStopConvert.Enabled = conv;
            tsbtnStopConvert.Image = conv ? Properties.Resources.istop : Properties.Resources.istop_gray;
        }

        /// <summary>
        /// For example, source "run1.wrd" and cycle 3 give "run1(Cycle3).wrd" in dstfolder.
        /// </summary>
        private string GenOutFileName(string srcfile, string dstfolder, int cycle)
        {
            // Path.GetExtension keeps the leading dot, so a source with no extension gives
            // "run1(Cycle3)" with nothing after it.
            string outfname = string.Format("{0}(Cycle{1}){2}", Path.GetFileNameWithoutExtension(srcfile), cycle, Path.GetExtension(srcfile));
            return Path.Combine(dstfolder, outfname);
        }

        /// <summary>
        /// Copies each record of srcfile to the output file of its cycle; every output gets the
        /// source's headers. Runs on the worker thread.
        /// </summary>
        private eConvStatus SplitFile(BackgroundWorker worker, string srcfile, string dstfolder, Row row)
        {
            // The reader is closed on both the early return and, through the finally, on every
            // later exit.
            DataFileReader rdr = new DataFileReader();
            // Only the formats whose raw records the reader returns can be split.
            if (!rdr.Open(srcfile) || !rdr.IsHeader ||
                (rdr.FileType != DataFileReader.eFileType.WRD && rdr.FileType != DataFileReader.eFileType.RFD &&
                 rdr.FileType != DataFileReader.eFileType.SDO && rdr.FileType != DataFileReader.eFileType.SDE &&
                 rdr.FileType != DataFileReader.eFileType.SEO))
            {
                rdr.Close();
                return eConvStatus.OPENFAILED;
            }

            // One writer per cycle number, created the first time that cycle appears. Records of a
            // cycle that shows up again later are appended to the same file. Every writer is
            // closed in the finally, even when the loop ends by cancel or by an exception.
            Dictionary<int, DataFileWriter> outStreams = new Dictionary<int, DataFileWriter>();
            eConvStatus status = eConvStatus.COMPLETE;
            int preprogress = 0;
            try
            {
                while (true)
                {
                    // Cancel is checked before each record, so Stop takes effect between records,
                    // and the outputs keep what was written up to that point.
                    if (worker.CancellationPending)
                    {
                        status = eConvStatus.USERSTOP;
                        break;
                    }

                    object rec = rdr.ReadRawDatas();
                    // A null record marks the end of the source.
                    if (rec == null)
                    {
                        break;
                    }

                    DataFileWriter dfw;
                    if (!outStreams.TryGetValue(rdr.CurrCycle, out dfw))
                    {
                        // The writer takes the source's file type and all four headers before
                        // WriteHeader, so each output is a complete file of the same format before
                        // its first record.
                        dfw = new DataFileWriter(rdr.FileType);
                        dfw.Create(GenOutFileName(srcfile, dstfolder, rdr.CurrCycle));
                        dfw.FileHeader = rdr.FileHeader;
                        dfw.DataHeader = rdr.DataHeader;
                        dfw.RfdHeader = rdr.RfdHeader;
                        dfw.SmHeader = rdr.SmHeader;
                        dfw.WriteHeader();
                        outStreams.Add(rdr.CurrCycle, dfw);
                    }
                    dfw.WriteData(rec);

                    // Percent is taken from the byte position. For example, position 512 of 2048
                    // gives 25. A report is sent only when the whole percent changes, so a file
                    // sends at most about a hundred reports, however many records it holds.
                    int progress = (int)((double)rdr.FilePosition / (double)rdr.FileLength * 100.0);
                    if (progress != preprogress)
                    {
                        worker.ReportProgress(progress, new object[] { row, eConvStatus.SPLITTING });
                        preprogress = progress;
                    }
                    // Yields the rest of the time slice after each record.
                    System.Threading.Thread.Sleep(0);
                }
            }
            finally
            {
                foreach (DataFileWriter dfw in outStreams.Values)
                {
                    dfw.Close();
                }
                rdr.Close();
            }
            // COMPLETE unless a cancel was seen. An exception from the reader or a writer passes
            // out after the finally has closed the files.
            return status;
        }
        #endregion

        #region ==================== Event MSWindows =================================
        /// <summary>
        /// The pen uses the highlight fore color at alpha 150. The bitmap is a 100 by 20 horizontal
        /// gradient from transparent to that color, and it is stretched over the filled part of
        /// each status cell.
        /// </summary>
        private void DataSplitForm_Load(object sender, EventArgs e)
        {
            // The status cell's frame and gradient bar, as in SplitBatchDataForm.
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
            // The form opens in the idle state: Start enabled, Stop disabled.
            EnableToolStripButton(false);
        }
        #endregion

        #region ==================== Event Toolstrip =================================
        /// <summary>
        /// Each chosen file becomes a new selected, idle row; choosing the same file twice gives
        /// two rows.
        /// </summary>
        private void tsbtnOpenDataFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.Add_Data_Files;
            dlg.InitialDirectory = _DefaultDataFolder;
            dlg.Multiselect = true;
            // RFD and SEO sources, which SplitFile also accepts, are reached through the All Files
            // entry.
            dlg.Filter = string.Format("{0} (*.wrd;*.sdo;*.sde)|*.wrd;*.sdo;*.sde|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            foreach (string path in dlg.FileNames)
            {
                // The outputs go to a folder next to the source, e.g. "run1.wrd" maps to "run1_split".
                string dstfolder = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_split");
                AddRow(true, new StatusString(0, eConvStatus.IDLE), path, dstfolder);
            }
        }

        private void tsbtnStartConvert_Click(object sender, EventArgs e)
        {
            // The selected rows whose source exists are split one after the other in one run.
            List<object[]> jobs = new List<object[]>();
            // Starts at 1 to skip the header row. Rows whose source no longer exists are skipped
            // without a message.
            for (int item = 1; item < fileListFlexGrid.Rows.Count; item++)
            {
                Row row = fileListFlexGrid.Rows[item];
                if ((bool)row[1] && File.Exists((string)row[3]))
                {
                    // Job layout is [0] source path, [1] output folder, [2] grid row; DoWork
                    // unpacks by these indexes.
                    jobs.Add(new object[] { (string)row[3], (string)row[4], row });
                }
            }
            // A click with nothing to do, or while a run is still going, does nothing.
            if (jobs.Count == 0 || bgWorkerConv.IsBusy)
            {
                return;
            }
            EnableToolStripButton(true);
            bgWorkerConv.RunWorkerAsync(jobs);
        }

        private void tsbtnStopConvert_Click(object sender, EventArgs e)
        {
            bgWorkerConv.CancelAsync();
        }

        /// <summary>
        /// Paints only the status column of data rows; other cells keep the grid's default drawing.
        /// </summary>
        private void fileListFlexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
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
                // Shrinking by one pixel keeps the right and bottom edges of the frame inside the
                // cell.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(_pen, rect);

                rect = e.Bounds;
                rect.Inflate(-2, -2);
                // Multiplies before dividing, so integer math keeps the precision. For example, a
                // 104-pixel cell is 100 wide after the inset, and at 40 percent the bar is 40
                // pixels.
                rect.Width = rect.Width * status.Value / 100;
                e.Graphics.DrawImage(_bmp, rect);

                // Text is drawn after the bar so it stays readable over it.
                e.Text = " " + status.GetStatus();
                e.DrawCell(DrawCellFlags.Content);

                // Handled stops the grid from painting the cell again over this drawing.
                e.Handled = true;
            }
        }
        #endregion

        #region ==================== Event BackgroundWorker ========================
        /// <summary>
        /// Runs on the worker thread. The first report of 0 with SPLITTING shows a row as started
        /// before its first record.
        /// </summary>
        private void bgWorkerConv_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            foreach (object[] job in (List<object[]>)e.Argument)
            {
                Row row = (Row)job[2];
                worker.ReportProgress(0, new object[] { row, eConvStatus.SPLITTING });
                eConvStatus status = SplitFile(worker, (string)job[0], (string)job[1], row);
                // A stop ends the whole queue, and rows not yet reached keep their status.
                // RunWorkerCompleted marks the stopped row.
                if (status == eConvStatus.USERSTOP)
                {
                    e.Cancel = true;
                    return;
                }
                // A finished file shows 100, and any other result, such as OPENFAILED, shows 0
                // with that status.
                worker.ReportProgress(status == eConvStatus.COMPLETE ? 100 : 0, new object[] { row, status });
            }
        }

        /// <summary>
        /// Runs on the UI thread. The row's StatusString is read, changed and written back into the
        /// cell, and Refresh repaints the whole grid.
        /// </summary>
        private void bgWorkerConv_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            _CurrRow = (Row)state[0];
            StatusString status = (StatusString)_CurrRow[2];
            status.Value = e.ProgressPercentage;
            status.Status = (eConvStatus)state[1];
            _CurrRow[2] = status;
            fileListFlexGrid.Refresh();
        }

        private void bgWorkerConv_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress reports arrive before this, so _CurrRow is the row that was stopped.
            if (e.Cancelled && _CurrRow != null)
            {
                // A stopped row shows an empty bar with USERSTOP.
                StatusString status = (StatusString)_CurrRow[2];
                status.Value = 0;
                status.Status = eConvStatus.USERSTOP;
                _CurrRow[2] = status;
                fileListFlexGrid.Refresh();
            }
            // Runs after a finish, a stop or an error alike, so the buttons always return to the
            // idle state.
            _CurrRow = null;
            EnableToolStripButton(false);
        }
        #endregion
    }
}
