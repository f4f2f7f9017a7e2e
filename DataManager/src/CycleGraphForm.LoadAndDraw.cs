/*
 * Loads cycle data files in background workers, shows each file's progress in the legend grid, and
 * draws the graph once the last worker has finished. Files chosen in the open dialog pass through
 * a count check and an existence filter. Each file then gets a checked legend node and a
 * BackgroundWorker, registered together in _BgHashtable. LoadFile reads the records into a
 * MakeGraphData and stores it in the node row's UserData, which is an object array of filename,
 * file header, data header, an empty slot and graph data. When _BgHashtable empties, DrawGraph
 * rebuilds every plot and child legend row from that stored data, then fits the Y ranges and the
 * cursor. ReLoadFiles repeats the workers for nodes that already hold data, and the toolstrips
 * stay disabled until the workers are done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DataManager.CommClass;
using DataManager.Properties;
using NationalInstruments.Common;
using NationalInstruments.UI;
using LantaDor.Data;

namespace DataManager
{
    public partial class CycleGraphForm : Form
    {
        #region AxisFormat
        /// <summary>
        /// Refills the X and Y axis combos so that each AxisFormat shows the current mode, then
        /// reselects the entries whose keys are stored in _GraphSetEx. A stored key missing from
        /// its dictionary makes the lookup throw. YAxesFormat needs at least one entry per Y combo.
        /// </summary>
        private void UpdateAxesListCombo()
        {
            var mode = _GraphSetEx.CurrentMode;
            var XKey = _GraphSetEx.XAxisFormat;
            var YKey = _GraphSetEx.YAxesFormat;
            tscbXAxis.Items.Clear();
            foreach (var d in _XAxisDict)
            {
                d.Value.SetCurrentMode(mode);
                tscbXAxis.Items.Add(d.Value);
            }

            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                _TscbYAxes[i].Items.Clear();
                foreach (var d in _YAxesDict[i])
                {
                    d.Value.SetCurrentMode(mode);
                    _TscbYAxes[i].Items.Add(d.Value);
                }
            }

            // Selecting the same instance that was just added to the combo is what lets
            // SelectedItem match it.
            tscbXAxis.SelectedItem = _XAxisDict[XKey];

            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                _TscbYAxes[i].SelectedItem = _YAxesDict[i][YKey[i]];
            }
        }

        #endregion


        /// <summary>
        /// Called from worker threads as well as the UI thread; off the UI thread it re-enters
        /// itself through Invoke, so the write to column 0 of the row always runs on the grid's
        /// thread.
        /// </summary>
        private void SetProgress(C1.Win.C1FlexGrid.C1FlexGrid flexgrid, C1.Win.C1FlexGrid.Row row, StatusString status)
        {
            if (flexgrid.InvokeRequired)
            {
                flexgrid.Invoke(new SetProgressCallback(SetProgress), new object[] { flexgrid, row, status });
                return;
            }
            row[0] = status;
        }

        private void tsbtnOpenDataFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Resources.Open_Data_File;
            // When the always-open option is on, the dialog starts in the fixed folder; otherwise
            // it starts in the folder remembered from the last successful open.
            ofd.InitialDirectory = _EnAlwaysOpenPath ? _AlwaysOpenPath : _GraphSetEx.OpenPath;
            ofd.Multiselect = true;
            ofd.Filter = string.Format(
                "{0} (*.wrd;*.rfd;*.sdo;*.sde;*.wdf)|*.wrd;*.rfd;*.sdo;*.sde;*.wdf|{1} (*.*)|*.*",
                Resources.Data_Files, Resources.All_Files);

            // Stretches the legend's first column across the whole grid width before any rows are
            // added.
            c1FlexGridLegend.Cols[0].Width = c1FlexGridLegend.Width;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // CheckFileCount returns null when the legend is already full, or else a shortened
                // array, and either case rejects the whole selection. If MAX_GRAPH_FILE were 10
                // with 8 nodes loaded and 5 files picked, the limit would be 2 and 2 < 5 would
                // show the error.
                var items = CheckFileCount(ofd.FileNames);
                if (items == null)
                {
                    MessageBox.Show(Resources.Msg_ExceedsOpenFiles, _MsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (items.Length < ofd.FileNames.Length)
                {
                    MessageBox.Show(Resources.Msg_ExceedsOpenFiles, _MsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                LoadFiles(ofd.FileNames);
                // The remembered folder comes from the first selected file and is saved only after
                // loading has started.
                _GraphSetEx.OpenPath = Path.GetDirectoryName(ofd.FileName);
            }
        }

        /// <summary>
        /// Copies as many leading names as the legend still has room for, keeping their order. It
        /// returns null, not an empty array, when no room is left.
        /// </summary>
        private string[] CheckFileCount(string[] files)
        {
            string[] resutlt = null;
            if (c1FlexGridLegend.Nodes.Length < MAX_GRAPH_FILE)
            {
                int limit = MAX_GRAPH_FILE - c1FlexGridLegend.Nodes.Length;
                limit = files.Length > limit ? limit : files.Length;

                resutlt = new string[limit];
                for (int i = 0; i < limit; i++)
                {
                    resutlt[i] = files[i];
                }
            }
            return resutlt;
        }

        /// <summary>
        /// Only names that exist on disk get a node. Each node starts at 0% with an empty status
        /// and checked, and _selNode ends up as the last node added, which the completed handler
        /// selects afterwards.
        /// </summary>
        public void LoadFiles(string[] filenames)
        {
            List<string> files = GetInvalidFile(filenames);

            toolStrip_Top.Enabled = false;
            toolStrip_Bottom.Enabled = false;
            foreach (var filename in files)
            {
                if (File.Exists(filename))
                {
                    var node = c1FlexGridLegend.Rows.AddNode(0);
                    node.Data = new StatusString(0, "");
                    node.Checked = CheckEnum.Checked;
                    _selNode = node;

                    BackgroundWorker bg = new BackgroundWorker();
                    bg.WorkerReportsProgress = true;
                    bg.WorkerSupportsCancellation = true;
                    bg.DoWork += bgWorkerLoadFile_DoWork;
                    bg.ProgressChanged += bgWorkerLoadFile_ProgressChanged;
                    bg.RunWorkerCompleted += bgWorkerLoadFile_RunWorkerCompleted;
                    // The worker is keyed to its node before it starts, so the completed handler
                    // can find the node even when the worker threw and e.Result is unavailable.
                    _BgHashtable.Add(bg, node);
                    // The axis names are read here on the UI thread and passed in, so the worker
                    // never touches the combos. The final false tells LoadFile to build a fresh
                    // UserData array instead of updating one.
                    bg.RunWorkerAsync(new object[] { filename, node, GetXAxisComboName(),
                        GetYAxisComboName(), false });
                }
            }
        }

        public string GetXAxisComboName()
        {
            // Name[0] is the key that MakeGraphData receives and that AdjustRange compares. A
            // combo with no selection throws here.
            return ((AxisFormat)tscbXAxis.SelectedItem).Name[0];
        }
        /// <summary>
        /// Returns one key per Y combo, in combo order, so index i matches Y axis i throughout
        /// drawing.
        /// </summary>
        public string[] GetYAxisComboName()
        {
            var list = new List<string>();
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                list.Add(((AxisFormat)_TscbYAxes[i].SelectedItem).Name[0]);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Despite the name, this returns the files that do exist, in input order and with
        /// duplicates kept.
        /// </summary>
        public List<string> GetInvalidFile(string[] filenames)
        {
            List<string> list = new List<string>();
            foreach (string filename in filenames)
            {
                if (File.Exists(filename))
                {
                    list.Add(filename);
                }
            }
            return list;
        }

        /// <summary>
        /// Rebuilds graph data for every legend node that already holds loaded data, for example
        /// after the axis keys or the mode change. With refresh true, LoadFile takes its mode value
        /// from the header stored in the row and replaces only the graph-data slot.
        /// </summary>
        public void ReLoadFiles(bool refresh = false)
        {
            if (c1FlexGridLegend.Nodes.Length == 0)
            {
                return;
            }

            toolStrip_Top.Enabled = false;
            toolStrip_Bottom.Enabled = false;
            for (int idx = 0; idx < c1FlexGridLegend.Nodes.Length; idx++)
            {
                C1.Win.C1FlexGrid.Node node = c1FlexGridLegend.Nodes[idx];
                // Rows whose load failed have no UserData and are skipped.
                if (node.Row.UserData == null)
                {
                    continue;
                }
                string filename = (string)((object[])node.Row.UserData)[0];
                BackgroundWorker bg = new BackgroundWorker();
                bg.WorkerReportsProgress = true;
                bg.WorkerSupportsCancellation = true;
                bg.DoWork += bgWorkerLoadFile_DoWork;
                bg.ProgressChanged += bgWorkerLoadFile_ProgressChanged;
                bg.RunWorkerCompleted += bgWorkerLoadFile_RunWorkerCompleted;
                _BgHashtable.Add(bg, node);
                bg.RunWorkerAsync(new object[] { filename, node, GetXAxisComboName(), GetYAxisComboName(), refresh });
            }
            // When no node had data, no worker started and no completed event will re-enable the
            // toolstrips, so they are re-enabled here.
            if (_BgHashtable.Count == 0)
            {
                toolStrip_Top.Enabled = true;
                toolStrip_Bottom.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It reads the file record by record into a MakeGraphData and
        /// reports its outcome through e.Result as success, node, percent and reason.
        /// </summary>
        private void LoadFile(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            object[] param = (object[])e.Argument;
            string filename = (string)param[0];
            C1.Win.C1FlexGrid.Node node = (C1.Win.C1FlexGrid.Node)param[1];
            string xAxisComboName = (string)param[2];
            string[] yAxisComboNames = (string[])param[3];
            bool refresh = (bool)param[4];
            int percent = -1;

            DataFileReader df = new DataFileReader(_UnitC);
            // Progress is reported once before and once after opening, so the row's status text
            // changes even when the open fails.
            worker.ReportProgress(df.Percent, node);
            if (!df.Open(filename))
            {
                e.Result = new object[] { false, node, 0, Resources.Failed_File_Open };
                return;
            }
            worker.ReportProgress(df.Percent, node);

            // On refresh the header kept from the first load is used, so the value depends on the
            // stored file and not on a second parse.
            double sabun = refresh ? GetDinominator((DataFileHeader)((object[])node.Row.UserData)[1]) :
                GetDinominator(df.FileHeader);

            MakeGraphData mData = new MakeGraphData(DataFile.eDataFormat.CycleData, xAxisComboName,
                yAxisComboNames, _DataFilter, 1, sabun);
            // Each pass checks for cancellation, reads one record and adds any cycle record. The
            // loop ends only when ReadDatas returns -1, after DataFinalize has run. Records
            // returned with -2, or with no cycle data, are not added.
            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                UnitReportGeneralData gdata;
                UnitReportCycleData cdata;
                int ret = df.ReadDatas(out gdata, out cdata, true);

                if ((ret != -2) && (cdata != null))
                {
                    mData.Add(cdata);
                }

                // percent starts at -1, so the first pass reports. After that, progress is sent
                // only when the reader's percentage changes, which keeps the UI from being flooded
                // with identical updates.
                if (percent != df.Percent)
                {
                    percent = df.Percent;
                    worker.ReportProgress(df.Percent, node);
                }
                if (ret == -1)
                {
                    mData.DataFinalize();
                    break;
                }
                // Sleep(0) yields the rest of the time slice to other ready threads between
                // records.
                Thread.Sleep(0);
            }

            if (refresh)
            {
                ((object[])node.Row.UserData)[4] = mData;
            }
            else
            {
                // This array layout is the contract that DrawPlot, SetFilePath and ReLoadFiles
                // read by index. Slot 3 is left null.
                node.Row.UserData = new object[]{ filename, df.FileHeader,
                    df.DataHeader, null, mData };
            }
            df.Close();

            // A successful load reports 100 with an empty reason; the completed handler shows a
            // waiting text until DrawPlot replaces it.
            e.Result = new object[] { true, node, 100, "" };
        }

        private void bgWorkerLoadFile_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadFile(sender, e);
        }

        /// <summary>
        /// Raised on the thread that owns the form, so the node can be written directly. For 45%
        /// the text is the loading resource followed by "(45 " plus the done resource and ")".
        /// </summary>
        private void bgWorkerLoadFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var node = (C1.Win.C1FlexGrid.Node)e.UserState;
            string status = string.Format("{1} ({0} {2})", e.ProgressPercentage,
                Resources.Loading_ddd, Resources.done);
            node.Data = new StatusString(e.ProgressPercentage, status);

        }

        private void bgWorkerLoadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled worker returns here before anything else runs.
            if (e.Cancelled)
            {
                return;
            }

            // Reading e.Result throws when the worker raised an exception, so in that case the
            // failure result is built from the node looked up in _BgHashtable and the exception
            // message.
            object[] result = e.Error != null
                ? new object[] { false, _BgHashtable[sender], 0, e.Error.Message }
                : (object[])e.Result;
            bool resutl = (bool)result[0];
            var node = (C1.Win.C1FlexGrid.Node)result[1];
            int percent = (int)result[2];
            string reason = (string)result[3];

            if (resutl)
            {
                node.Data = new StatusString(percent, Resources.Waiting_ddd);
            }
            else
            {
                node.Data = new StatusString(percent, reason);
            }

            _BgHashtable.Remove(sender);

            // Only the last worker to finish triggers DrawGraph, so all the loaded files are
            // plotted in one pass.
            if (_BgHashtable.Count == 0)
            {
                DrawGraph();
                toolStrip_Top.Enabled = true;
                toolStrip_Bottom.Enabled = true;

                Refresh();

                // Selects the row of _selNode, which is the last node added by LoadFiles, and
                // shows its path.
                c1FlexGridLegend.RowSel = (_selNode.Row as C1.Win.C1FlexGrid.Row).Index;
                c1FlexGridLegend.Row = (_selNode.Row as C1.Win.C1FlexGrid.Row).Index;

                // SetFilePath reads RowSel, which was set just above.
                SetFilePath((_selNode.Row as C1.Win.C1FlexGrid.Row).Index);
            }
        }

        /// <summary>
        /// Sets the graph panel caption to "Graph - path" when the selected row is a level-0 node
        /// holding loaded data, and to plain "Graph" otherwise. An out-of-range RowSel throws on
        /// the Rows lookup and ends up in the catch, which also sets "Graph".
        /// </summary>
        private void SetFilePath(int rowSel)
        {
            string path = string.Empty;
            try
            {
                int rowNum = c1FlexGridLegend.RowSel;
                var userData = c1FlexGridLegend.Rows[rowNum].UserData;
                if (rowNum >= 0 && c1FlexGridLegend.Rows[rowNum].Node.Level == 0 && userData != null)
                {
                    path = (string)((object[])userData)[0];
                    c1SplitterPanel1.Text = string.Format("{0} - {1}", "Graph", path);
                }
                else
                {
                    c1SplitterPanel1.Text = "Graph";
                }
            }
            catch (Exception)
            {
                c1SplitterPanel1.Text = "Graph";
            }
        }
        delegate void AddPlotCallback(NationalInstruments.UI.ScatterPlot plot);
        private void AddPlot(NationalInstruments.UI.ScatterPlot plot)
        {
            if (scGraph.InvokeRequired)
            {
                scGraph.Invoke(new AddPlotCallback(AddPlot), new object[] { plot });
                return;
            }
            scGraph.Plots.Add(plot);
        }

        delegate C1.Win.C1FlexGrid.Node AddNodeCallback(C1.Win.C1FlexGrid.Node node, PlotNodeValue value, NationalInstruments.UI.ScatterPlot plot);
        /// <summary>
        /// Adds a checked child row under a file node for one plot. It uses the fixed-cell style,
        /// and its UserData holds the ScatterPlot, unlike file rows, which hold an object array.
        /// </summary>
        private C1.Win.C1FlexGrid.Node AddNode(C1.Win.C1FlexGrid.Node node, PlotNodeValue value, NationalInstruments.UI.ScatterPlot plot)
        {
            C1.Win.C1FlexGrid.Node iNode = null;
            if (c1FlexGridLegend.InvokeRequired)
            {
                c1FlexGridLegend.Invoke(new AddNodeCallback(AddNode), new object[] { node, value, plot });
            }
            else
            {
                iNode = node.AddNode(NodeTypeEnum.LastChild, value);
                iNode.Checked = CheckEnum.Checked;
                iNode.Row.Style = c1FlexGridLegend.Styles.Fixed;
                iNode.Row.UserData = plot;
            }
            return iNode;
        }

        /// <summary>
        /// Does the same as AddNode but always goes through Invoke. Invoke is synchronous, so iNode
        /// has been assigned by the time it is returned.
        /// </summary>
        private C1.Win.C1FlexGrid.Node AddNodeII(C1.Win.C1FlexGrid.Node node, PlotNodeValue value, NationalInstruments.UI.ScatterPlot plot)
        {
            C1.Win.C1FlexGrid.Node iNode = null;
            c1FlexGridLegend.Invoke((MethodInvoker)delegate
            {
                iNode = node.AddNode(NodeTypeEnum.LastChild, value);
                iNode.Checked = CheckEnum.Checked;
                iNode.Row.Style = c1FlexGridLegend.Styles.Fixed;
                iNode.Row.UserData = plot;
            });
            return iNode;
        }

        delegate void GraphUpdateCallback(bool begin);
        private void GraphUpdate(bool begin)
        {
            if (scGraph.InvokeRequired)
            {
                scGraph.Invoke(new GraphUpdateCallback(GraphUpdate), new object[] { begin });
                return;
            }
            if (begin)
            {
                scGraph.BeginUpdate();
            }
            else
            {
                scGraph.EndUpdate();
            }
        }

        private void GraphClear()
        {
            scGraph.Invoke((MethodInvoker)delegate { scGraph.Plots.Clear(); });
        }

        /// <summary>
        /// The child count is taken first because each RemoveNode shrinks Nodes, so removing index
        /// 0 that many times empties the list.
        /// </summary>
        private void ClearPlotNode(C1.Win.C1FlexGrid.Node node)
        {
            c1FlexGridLegend.Invoke((MethodInvoker)delegate
            {
                int cnt = node.Nodes.Length;
                for (int i = 0; i < cnt; i++)
                {
                    node.Nodes[0].RemoveNode();
                }
            });
        }
        private void CollapsedNode(C1.Win.C1FlexGrid.Node node)
        {
            c1FlexGridLegend.Invoke((MethodInvoker)delegate { node.Collapsed = true; });
        }

        private void C1FlexGridUpdate(bool begin)
        {
            c1FlexGridLegend.Invoke((MethodInvoker)delegate
            {
                if (begin)
                {
                    c1FlexGridLegend.BeginUpdate();
                }
                else
                {
                    c1FlexGridLegend.EndUpdate();
                }
            });
        }

        /// <summary>
        /// Each axis is fitted to its own data first, and then paired charge and discharge axes are
        /// widened to one shared range.
        /// </summary>
        private void AutoRange()
        {
            RegulateRangeMinMax();

            AdjustRange();
        }

        /// <summary>
        /// Snaps the visible cursor onto the first plot so it doesn't stay on a plot that was
        /// cleared.
        /// </summary>
        private void MoveCursor()
        {
            if (xyCursor.Visible == true && scGraph.Plots.Count > 0)
            {
                SetCursor(scGraph.Plots[0], true);
            }
        }

        /// <summary>
        /// _LegendIndex restarts at 0, so plot colours repeat in the same order on every redraw.
        /// </summary>
        private void DrawGraph()
        {
            _LegendIndex = 0;

            scGraph.BeginUpdate();
            c1FlexGridLegend.BeginUpdate();

            scGraph.Plots.Clear();

            // Axes are set up from the combos before plotting, because DrawPlotItem reads each
            // axis's scale type to drop points.
            ApplyComboToAxes();

            foreach (C1.Win.C1FlexGrid.Node node in c1FlexGridLegend.Nodes)
            {
                // Unchecked file nodes get no plots in this pass.
                if (node.Checked == CheckEnum.Checked)
                {
                    DrawPlot(node);
                }
            }

            AutoRange();

            MoveCursor();

            c1FlexGridLegend.EndUpdate();
            scGraph.EndUpdate();
        }

        /// <summary>
        /// Fits each Y axis to the data of the visible plots on it, adding padding. Any exception,
        /// such as Min on a plot with no points, leaves the remaining axes unchanged.
        /// </summary>
        private void RegulateRangeMinMax()
        {
            try
            {
                InitRangeMinMax();

                for (int i = 0; i < scGraph.Plots.Count; i++)
                {
                    if (scGraph.Plots[i].Visible)
                    {
                        double min = scGraph.Plots[i].GetYData().Min();
                        double max = scGraph.Plots[i].GetYData().Max();

                        int yidx = scGraph.YAxes.IndexOf(scGraph.Plots[i].YAxis);

                        // Equals is used because NaN == NaN is false, while double.Equals treats
                        // NaN as equal to itself, so NaN marks an axis with no data yet.
                        if (_YMin[yidx].Equals(double.NaN))
                        {
                            _YMin[yidx] = min;
                        }
                        else
                        {
                            _YMin[yidx] = Math.Min(_YMin[yidx], min);
                        }
                        if (_YMax[yidx].Equals(double.NaN))
                        {
                            _YMax[yidx] = max;
                        }
                        else
                        {
                            _YMax[yidx] = Math.Max(_YMax[yidx], max);
                        }
                    }
                }

                for (int i = 0; i < scGraph.YAxes.Count; i++)
                {
                    if (!_YMin[i].Equals(double.NaN) &&
                        !_YMax[i].Equals(double.NaN))
                    {
                        // The padding is 10% of each bound's magnitude: data from 2 to 8 gives 1.8
                        // to 8.8, and a minimum of -5 becomes -5.5.
                        double min = _YMin[i] - Math.Abs(_YMin[i]) * 0.1;
                        double max = _YMax[i] + Math.Abs(_YMax[i]) * 0.1;

                        // Padding keeps min and max equal only when both are 0, and that range
                        // becomes 0 to 1.
                        if (min == max)
                        {
                            max = min + 1;
                        }

                        scGraph.YAxes[i].Range = new Range(min, max);
                    }


                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Each pair is given one common range only when both names are selected on Y combos.
        /// </summary>
        private void AdjustRange()
        {
            AdjustRangeItem("Ch Q", "Dch Q");
            AdjustRangeItem("Ch Wh", "Dch Wh");
            AdjustRangeItem("Ch Vavg", "Dch Vavg");
        }

        /// <summary>
        /// Example: if "Ch Q" is on axis 0 with a range of 0 to 120 and "Dch Q" is on axis 2 with 0
        /// to 95, both axes become 0 to 120.
        /// </summary>
        private void AdjustRangeItem(string name1, string name2)
        {
            if (IsContainAxisFormat(name1, name2))
            {
                List<int> idx = GetContainAxisFormatIndex(name1, name2);
                if (idx.Count > 1)
                {
                    double max = scGraph.YAxes[idx[0]].Range.Maximum;
                    double min = scGraph.YAxes[idx[0]].Range.Minimum;
                    for (int i = 0; i < idx.Count; i++)
                    {
                        max = Math.Max(max, scGraph.YAxes[idx[i]].Range.Maximum);
                        min = Math.Min(min, scGraph.YAxes[idx[i]].Range.Minimum);
                    }
                    for (int i = 0; i < idx.Count; i++)
                    {
                        scGraph.YAxes[idx[i]].Range = new Range(min, max);
                    }
                }
            }
        }
        /// <summary>
        /// The &amp; evaluates both flags, and the result is true only when each name is selected
        /// on at least one Y combo.
        /// </summary>
        private bool IsContainAxisFormat(string name1, string name2)
        {
            bool result1 = false;
            bool result2 = false;
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                AxisFormat axis = (AxisFormat)_TscbYAxes[i].SelectedItem;
                if (axis.Name[0] == name1)
                {
                    result1 = true;
                }
                if (axis.Name[0] == name2)
                {
                    result2 = true;
                }
            }
            return result1 & result2;
        }
        /// <summary>
        /// Returns the combo positions that match either name, in ascending order. These are used
        /// directly as scGraph.YAxes indices, so combo i must match axis i.
        /// </summary>
        private List<int> GetContainAxisFormatIndex(string name1, string name2)
        {
            List<int> result = new List<int>();
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                AxisFormat axis = (AxisFormat)_TscbYAxes[i].SelectedItem;
                if (axis.Name[0] == name1)
                {
                    result.Add(i);
                }
                if (axis.Name[0] == name2)
                {
                    result.Add(i);
                }

            }
            return result;
        }

        /// <summary>
        /// Picks the mode-dependent value passed as MakeGraphData's last argument: 1 for Normal or
        /// an unknown mode, cell weight for Specific and electrode area for Density. The start
        /// report is preferred, and the first sequence report is used when the start report is
        /// absent.
        /// </summary>
        private double GetDinominator(DataFileHeader header)
        {
            double sabun;
            switch (_GraphSetEx.CurrentMode)
            {
                case CommClass.eCurrentMode.Normal:
                    sabun = 1.0;
                    break;
                case CommClass.eCurrentMode.Specific:
                    {
                        sabun = (header.StartReport != null) ?
                            (double)header.StartReport.CellWeight :
                            (double)header.SeqDataSet.SeqDataList[0].Report.CellWeight;
                    }
                    break;
                case CommClass.eCurrentMode.Density:
                    {
                        sabun = (header.StartReport != null) ?
                            (double)header.StartReport.ElectrodeArea :
                            (double)header.SeqDataSet.SeqDataList[0].Report.ElectrodeArea;
                    }
                    break;
                default:
                    sabun = 1.0;
                    break;
            }
            return sabun;
        }

        private void DrawPlot(C1.Win.C1FlexGrid.Node node)
        {
            // Old child plot rows are removed first, so a redraw doesn't duplicate them.
            ClearPlotNode(node);

            if (node.Row.UserData == null)
            {
                return;
            }
            object[] rowparam = ((object[])node.Row.UserData);
            string filename = (string)rowparam[0];
            DataFileHeader FileHeader = (DataFileHeader)rowparam[1];
            DataHeader DataHeader = (DataHeader)rowparam[2];
            MakeGraphData mgdata = (MakeGraphData)rowparam[4];
            // One scatter plot is made for each Y series in the file's graph data that holds
            // points ("None" axes hold none).
            for (int i = 0; i < mgdata.GraphDataXY.DataYList.Count; i++)
            {
                GraphDataList list = mgdata.RemakeGraphDataList(i);
                if (list.Count > 0)
                    DrawPlotItem(node, list, i);
            }
            // Once plotting is finished, the row status changes to the file name at 100%.
            SetProgress(c1FlexGridLegend, node.Row, new StatusString(100, Path.GetFileName(filename)));
        }

        /// <summary>
        /// Builds one scatter plot for Y series yidx and adds it to the graph along with a child
        /// legend row. Any exception shows a message box, and then no plot is added and the colour
        /// index doesn't advance.
        /// </summary>
        private void DrawPlotItem(C1.Win.C1FlexGrid.Node node, GraphDataList gdList, int yidx)
        {
            try
            {
                GraphDataList dList = new GraphDataList();
                NationalInstruments.UI.ScatterPlot plot;
                string plotName;

                // Logarithmic axes can't show values at or below zero, so those points are
                // removed. With X on a log scale, x values 0, 1 and 2 leave only 1 and 2.
                if (scGraph.XAxes[0].ScaleType == ScaleType.Logarithmic)
                {
                    for (int j = 0; j < gdList.Count; j++)
                    {
                        if (gdList[j].XData <= 0.0)
                        {
                            dList.Add(gdList[j]);
                        }
                    }
                    for (int j = 0; j < dList.Count; j++)
                    {
                        gdList.Remove(dList[j]);
                    }
                }

                if (scGraph.YAxes[yidx].ScaleType == ScaleType.Logarithmic)
                {
                    for (int j = 0; j < gdList.Count; j++)
                    {
                        if (gdList[j].YData <= 0.0)
                        {
                            dList.Add(gdList[j]);
                        }
                    }
                    // dList still holds the points removed in the X pass, and removing them again
                    // finds nothing and changes nothing.
                    for (int j = 0; j < dList.Count; j++)
                    {
                        gdList.Remove(dList[j]);
                    }
                }

                plot = new NationalInstruments.UI.ScatterPlot(scGraph.XAxes[0], scGraph.YAxes[yidx]);

                // Style comes from the current PlotSet. Lines or markers are set to None when
                // their display switch is off, and the point colour follows the line colour.
                plot.LineColor = _GraphSet.PlotSets[_LegendIndex].LineColor;
                plot.LineStyle = _GraphLine ? ConvertNiLineStyle(_GraphSet.PlotSets[_LegendIndex].LineStyle) : NationalInstruments.UI.LineStyle.None;
                plot.LineWidth = (float)_GraphSet.PlotSets[_LegendIndex].LineWidth;
                plot.PointColor = _GraphSet.PlotSets[_LegendIndex].LineColor;
                plot.PointStyle = _GraphPoint ? ConvertNiPointStyle(_GraphSet.PlotSets[_LegendIndex].PointStyle) : NationalInstruments.UI.PointStyle.None;

                plot.ProcessSpecialValues = true;
                plot.SmoothUpdates = true;

                plot.PlotXY(gdList.GetXData(), gdList.GetYData(yidx));
                // Tag keeps the PlotSet, so the plot's style source stays attached to it.
                plot.Tag = _GraphSet.PlotSets[_LegendIndex];

                C1FlexGridUpdate(true);
                // The legend text is "Y vs X", built from the two combos' display strings.
                plotName = string.Format("{0} vs {1}",
                    _TscbYAxes[yidx].SelectedItem.ToString(), tscbXAxis.SelectedItem.ToString());
                AddNode(node, new PlotNodeValue(plotName,
                        Color.White, _GraphSet.PlotSets[_LegendIndex].LineColor), plot);

                AddPlot(plot);
                C1FlexGridUpdate(false);
                // The colour index wraps to 0 after the last PlotSet, so the colours cycle when
                // there are more plots than sets.
                _LegendIndex++;
                if (_LegendIndex >= _GraphSet.PlotSets.Length)
                {
                    _LegendIndex = 0;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("[DrawPlotItem]_" + er.Message);
            }
        }

        /// <summary>
        /// Maps each eLineStyle to the NI style of the same name; any value not listed falls back
        /// to Dash.
        /// </summary>
        private NationalInstruments.UI.LineStyle ConvertNiLineStyle(eLineStyle style)
        {
            NationalInstruments.UI.LineStyle nistyle = NationalInstruments.UI.LineStyle.Dash;
            switch (style)
            {
                case eLineStyle.Dash:
                    nistyle = NationalInstruments.UI.LineStyle.Dash;
                    break;
                case eLineStyle.DashDot:
                    nistyle = NationalInstruments.UI.LineStyle.DashDot;
                    break;
                case eLineStyle.DashDotDot:
                    nistyle = NationalInstruments.UI.LineStyle.DashDotDot;
                    break;
                case eLineStyle.Dot:
                    nistyle = NationalInstruments.UI.LineStyle.Dot;
                    break;
                case eLineStyle.None:
                    nistyle = NationalInstruments.UI.LineStyle.None;
                    break;
                case eLineStyle.Solid:
                    nistyle = NationalInstruments.UI.LineStyle.Solid;
                    break;
            }
            return nistyle;
        }
    }
}
