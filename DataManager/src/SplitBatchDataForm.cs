/*
 * Lists data files in a grid and splits each file's batch data into one output file per batch
 * schedule entry, using a single BackgroundWorker. Opening files adds rows marked IDLE, each aimed
 * at a "_split" folder beside its source. Start runs the worker on the first checked IDLE row and
 * maps the worker to that row in _DataConvTable. The progress and completion handlers use that map
 * to update the row's StatusString, which OwnerDrawCell paints as a bar using the pen and bitmap
 * built in Load. Each completion that was not a cancel scans again for the next IDLE row, so the
 * files are processed one after another.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using C1.Win.C1FlexGrid;

using DataManager.CommClass;
using LantaDor.Data.SMData;

namespace DataManager
{
    public partial class SplitBatchDataForm : Form
    {
        private int _LangIdx;
        /// <summary>
        /// Outline pen for the status cell, created in Load from the grid's highlight fore color at
        /// alpha 150.
        /// </summary>
        private Pen _pen;
        /// <summary>
        /// A 100x20 horizontal gradient, from transparent to the pen color, stretched to the filled
        /// width of each progress bar.
        /// </summary>
        private Bitmap _bmp;
        /// <summary>
        /// Maps the running BackgroundWorker to the grid Row it is processing. An empty table means
        /// nothing is running, and the completion handler uses that to reset the toolbar.
        /// </summary>
        private Hashtable _DataConvTable = new Hashtable();
        private string _MsgBoxCaption = string.Empty;
        /// <summary>
        /// Used as the open dialog's initial directory.
        /// </summary>
        private string _DefaultDataFolder = string.Empty;

        #region ==================== Constructor =====================================
        public SplitBatchDataForm(int langidx)
        {
            // InitializeComponent must run first, because SetLanguage writes tooltips and header
            // cells on controls created there.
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
        /// Sets the resource culture through Common.SetLanguage before reading any strings, so the
        /// tooltips and the header row that follow come out in the chosen language. The header
        /// columns 0 to 4 match the layout that AddRow fills.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            _LangIdx = langidx;
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(SplitBatchDataForm), null);

            tsbtnOpenDataFile.ToolTipText = Properties.Resources.Add_Data_Files;
            tsbtnStartConvert.ToolTipText = Properties.Resources.Start_Convert;
            tsbtnStopConvert.ToolTipText = Properties.Resources.Stop_Convert;

            fileListFlexGrid.Rows[0].Height = 25;
            fileListFlexGrid[0, 0] = Properties.Resources.Item;
            fileListFlexGrid[0, 1] = Properties.Resources.Select;
            fileListFlexGrid[0, 2] = Properties.Resources.Status;
            fileListFlexGrid[0, 3] = Properties.Resources.Source_Data_File;
            fileListFlexGrid[0, 4] = Properties.Resources.Result_File;
        }

        /// <summary>
        /// Appends one row laid out as item number (DataIndex + 1), checkbox, StatusString, source
        /// path and destination folder. The Start, progress and paint code read these columns by
        /// index.
        /// </summary>
        private void AddRow(bool select, StatusString status, string srcfile, string dstfile)
        {
            Row row = fileListFlexGrid.Rows.Add();
            row.Height = 25;
            row[0] = (row.DataIndex + 1);
            row[1] = select;
            row[2] = status;
            row[3] = srcfile;
            row[4] = dstfile;
        }

        /// <summary>
        /// true means a split is running, so Start is disabled with the gray icon and Stop is
        /// enabled. false gives the reverse.
        /// </summary>
        private void EnableToolStripButton(bool conv)
        {
            if (conv)
            {
                tsbtnStartConvert.Enabled = false;
                tsbtnStartConvert.Image = Properties.Resources.istart_gray;
                tsbtnStopConvert.Enabled = true;
                tsbtnStopConvert.Image = Properties.Resources.istop;
            }
            else
            {
                tsbtnStartConvert.Enabled = true;
                tsbtnStartConvert.Image = Properties.Resources.istart;
                tsbtnStopConvert.Enabled = false;
                tsbtnStopConvert.Image = Properties.Resources.istop_gray;
            }
        }

        /// <summary>
        /// Builds the output name from the source name, the schedule name without its folder or
        /// extension, and the source extension. Example: "C:\d\run1.sdo", folder "C:\d\run1_split"
        /// and schedule "stepA.sch" give "C:\d\run1_split\run1(stepA).sdo".
        /// </summary>
        private string GenOutFileName(string srcfile, string dstfolder, string schfile)
        {
            string ext = System.IO.Path.GetExtension(srcfile);

            string fname = System.IO.Path.GetFileNameWithoutExtension(srcfile);
            string scname = System.IO.Path.GetFileNameWithoutExtension(schfile);

            string outfname = string.Format("{0}({1}){2}", fname, scname, ext);
            return System.IO.Path.Combine(dstfolder, outfname); 
        }
        #endregion

        #region ==================== Event MSWindows =================================
        private void SplitBatchDataForm_Load(object sender, EventArgs e)
        {
            // Alpha 150 makes the outline and the gradient's end color partly transparent over the
            // highlight background.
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
            // No split runs when the form opens, so Start is enabled and Stop is grayed out.
            EnableToolStripButton(false);
        }
        #endregion

        #region ==================== Event Toolstrip =================================
        /// <summary>
        /// Cancelling the dialog changes nothing. Every chosen file is appended as a checked row at
        /// 0% IDLE, and choosing the same file twice gives two rows.
        /// </summary>
        private void tsbtnOpenDataFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.Add_Data_Files;
            dlg.InitialDirectory = _DefaultDataFolder;            
            dlg.Multiselect = true;
            dlg.Filter = string.Format("{0} (*.sdo;*.sde)|*.sdo;*.sde|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            foreach (string path in dlg.FileNames)
            {
                // Example: "C:\d\run1.sdo" gets the destination folder "C:\d\run1_split".
                string dstfolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileNameWithoutExtension(path) + "_split");
                AddRow(true, new StatusString(0, eConvStatus.IDLE), path, dstfolder);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Row 0 is the header, so the scan starts at 1. Checked IDLE rows whose source file no
        /// longer exists are skipped and stay IDLE. If no row qualifies, nothing starts and the
        /// buttons keep their state.
        /// </summary>
        private void tsbtnStartConvert_Click(object sender, EventArgs e)
        {
            int item = 1;
            for (item = 1; item < fileListFlexGrid.Rows.Count; item++)
            {
                Row row = fileListFlexGrid.Rows[item];
                // One worker splits one file at a time: the first checked row still IDLE starts,
                // and the completion handler starts the next.
                if ((bool)row[1] && ((StatusString)row[2]).Status == eConvStatus.IDLE)
                {
                    string srcfile = (string)row[3];
                    if ((File.Exists(srcfile) == true))
                    {
                        string dstpath = (string)row[4];
                        object[] paraList = new object[] { srcfile, dstpath, row };
                        bgWorkerConv.RunWorkerAsync(paraList);

                        // This runs on the UI thread, so the worker's progress and completion
                        // events can't be handled before the row is stored here.
                        _DataConvTable[bgWorkerConv] = row;

                        EnableToolStripButton(true);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only sets the cancel flag. DoWork checks it before each data block, and the completion
        /// handler then marks the row USERSTOP and does not start the next row.
        /// </summary>
        private void tsbtnStopConvert_Click(object sender, EventArgs e)
        {
            bgWorkerConv.CancelAsync();
        }

        /// <summary>
        /// Paints only the status cells of data rows. The highlight background and an outline are
        /// drawn first, then a gradient bar whose width is Value percent of the cell, then the
        /// status text. Example: a cell 104 wide shrinks to 100 after the inset, so Value 40 gives
        /// a 40-pixel bar.
        /// </summary>
        private void fileListFlexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Col == 2 && e.Row > 0)
            {
                StatusString status = (StatusString)(fileListFlexGrid[e.Row, e.Col]);
                // An empty status cell is left to the grid's default drawing.
                if (status == null)
                {
                    return;
                }

                e.Style = fileListFlexGrid.Styles.Highlight;
                e.DrawCell(DrawCellFlags.Background);

                Rectangle rect = e.Bounds;
                // Shrinking by one pixel keeps DrawRectangle's right and bottom edges inside the
                // cell.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(_pen, rect);

                rect = e.Bounds;
                rect.Inflate(-2, -2);
                rect.Width = rect.Width * status.Value / 100;
                e.Graphics.DrawImage(_bmp, rect);

                e.Text = " " + status.GetStatus();
                e.DrawCell(DrawCellFlags.Content);

                e.Handled = true;            // don't let the grid do the default drawing after this method exits
            }

        }
        #endregion

        #region ==================== Event BackgroundWorker ========================
        /// <summary>
        /// Runs on the worker thread. An unopenable file or one with no batch data ends with a
        /// status result. Otherwise one writer is created per batch schedule entry, and each block
        /// read is routed to the writer keyed by the reader's CurrBatchNo. Any exception reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void bgWorkerConv_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            object[] result = null;
            string srcfilepath = (string)args[0];
            string dstfolder = (string)args[1];

            SmDataFileReader smrdr = new SmDataFileReader();

            ushort progress = 0;
            ushort preprogress = 0;

            // Marks the row SPLITTING at 0% before the file is opened.
            worker.ReportProgress(0, eConvStatus.SPLITTING);
            if (!smrdr.Open(srcfilepath))
            {
                result = new object[] { 0, eConvStatus.OPENFAILED };
                e.Result = result;
                smrdr.Close();
                return;
            }
            if (smrdr.SmBatchInfor.nBatchOn == 0)
            {
                result = new object[] { 0, eConvStatus.NOBATCHDATA };
                e.Result = result;
                smrdr.Close();
                return;
            }

            //Generate output files
            Dictionary<int,SmDataFileWriter> outStreams = new Dictionary<int,SmDataFileWriter>();
            // Writer keys 0 to nFiles-1 must cover every CurrBatchNo the reader reports. Otherwise
            // the dictionary lookup in the loop throws, and the row ends as OPENFAILED.
            for (int i = 0; i < smrdr.SmBatchInfor.nFiles; i++)
            {
                string schfile = Encoding.Default.GetString(smrdr.SmBatchSchSteps[i].cFName);
                // The name comes from a fixed-size byte field, so trailing NUL padding is trimmed
                // before it is used in a path.
                schfile = schfile.TrimEnd('\0');
                string outpath = GenOutFileName(srcfilepath, dstfolder, schfile);
                SmDataFileWriter smwtr = new SmDataFileWriter();
                smwtr.Create(outpath);

                WEM_File_ResHeader hdr = smrdr.SmFileHeader;
                stDefBatchSchInfo bch = smrdr.SmBatchInfor;
                WEM_File_Seq seq = smrdr.SmBatchSchs[i];

                // Each output file describes a plain single-schedule file: batch mode off, one
                // file and one step.
                bch.nBatchOn = 0;
                bch.nFiles = 1;
                bch.nSteps = 1;

                // HeadSize is the unmanaged size of everything written before the data: header,
                // batch info, tech and info blocks, plus one stDefTaskInfo per task. It must match
                // the three writes that follow.
                hdr.HeadSize = Marshal.SizeOf(hdr);
                hdr.HeadSize += Marshal.SizeOf(bch);
                hdr.HeadSize += Marshal.SizeOf(seq.mTech);
                hdr.HeadSize += Marshal.SizeOf(seq.mInfo);
                hdr.HeadSize += Marshal.SizeOf(typeof(stDefTaskInfo)) * seq.mTask.Length;

                smwtr.WriteSmFileHeader(hdr);
                smwtr.WriteSmBatchInfor(bch);
                smwtr.WriteSmBatchSch(seq);

                outStreams.Add(i, smwtr);
            }

            //Write data blocks to output files
            byte[] buff;
            while (true)
            {
                // check for cancellation
                if (bgWorkerConv.CancellationPending)
                {
                    // close all File Streams
                    IDictionaryEnumerator enms = outStreams.GetEnumerator();
                    while (enms.MoveNext())
                    {
                        ((SmDataFileWriter)enms.Value).Close();
                    }
                    // close reading data file
                    smrdr.Close();
                    // Reaches RunWorkerCompleted as e.Cancelled.
                    e.Cancel = true;
                    return;
                }

                buff = smrdr.ReadSmFileData();
                if (buff == null)
                {
                    break;
                }

                // Write result file
                outStreams[smrdr.CurrBatchNo].WriteSmData(buff);

                // Calculate processed size
                progress = (ushort)((double)smrdr.Position / (double)smrdr.Length * 100.0);
                if (progress != preprogress)
                {
                    worker.ReportProgress(progress, eConvStatus.SPLITTING);
                    preprogress = progress;
                }

                // Yields the rest of the time slice between blocks.
                System.Threading.Thread.Sleep(0);
            }

            // CLOSE all File Streams
            IDictionaryEnumerator enums = outStreams.GetEnumerator();
            while (enums.MoveNext())
            {
                ((SmDataFileWriter)enums.Value).Close();
            }
            // close reading data file
            smrdr.Close();

            result = new object[] { 100, eConvStatus.COMPLETE };
            e.Result = result;
        }

        /// <summary>
        /// Runs on the UI thread. It updates the mapped row's StatusString and reassigns it to the
        /// cell. Refresh repaints the bar through OwnerDrawCell.
        /// </summary>
        private void bgWorkerConv_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Row row = (Row)_DataConvTable[worker];
            StatusString status = (StatusString)row[2];
            status.Value = e.ProgressPercentage;
            status.Status = (eConvStatus)e.UserState;
            row[2] = status;
            fileListFlexGrid.Refresh();
        }

        /// <summary>
        /// Cancel takes precedence over error, and any error is shown as OPENFAILED. The map entry
        /// is removed before the next row is started, so a new run adds it back. The count check
        /// then resets the toolbar only when no further row was started. A stopped row is left
        /// USERSTOP, not IDLE, so pressing Start again resumes with the rows still waiting.
        /// </summary>
        private void bgWorkerConv_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Row row = (Row)_DataConvTable[worker];
            object[] result = null;
            if (e.Cancelled)
            {
                result = new object[] { 0, eConvStatus.USERSTOP };
            }
            else if (e.Error != null)
            {
                result = new object[] { 0, eConvStatus.OPENFAILED };
            }
            else
            {
                result = (object[])e.Result;
            }
            StatusString status = (StatusString)row[2];
            status.Value = (int)result[0];
            status.Status = (eConvStatus)result[1];
            row[2] = status;
            fileListFlexGrid.Refresh();
            _DataConvTable.Remove(worker);
            if (!e.Cancelled)
            {
                tsbtnStartConvert_Click(worker, EventArgs.Empty);
            }

            if (_DataConvTable.Count == 0)
            {
                EnableToolStripButton(false);
            }
        }
        #endregion
    }
}
