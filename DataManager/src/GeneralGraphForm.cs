/*
 * Loads data files and plots each file's per-record values, one X quantity against up to four Y
 * quantities. A file comes in through the open dialog or a drag-drop and goes to LoadFiles, which
 * reads its records into the UserData of a top-level legend row. It then calls DrawGraph, which
 * rebuilds the axes from the combo selections and calls DrawPlot for each file row. DrawPlot
 * replaces that row's child rows with one ScatterPlot and one legend row per chosen Y quantity.
 * _GraphSetEx holds the axis choices and display flags and is written back on each redraw, while
 * _LegendIndex cycles plot styles across all files in one pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DataManager.CommClass;
using DataManager.Properties;
using LantaDor.Data;
using LantaDor.Sequence.Schedule;
using NationalInstruments.UI;

namespace DataManager
{
    /// <summary>
    /// Graph of the per-record ("general") data of data files: one X quantity against up to four Y
    /// quantities, with REST rows shown or hidden. The twin of CycleGraphForm for per-record data.
    /// </summary>
    public partial class GeneralGraphForm : Form
    {
        #region Constructor

        /// <summary>
        /// The combos must be filled and the Y axes built before SetLanguage, because SetLanguage
        /// ends in SelectAxes and DrawGraph, which read both.
        /// </summary>
        public GeneralGraphForm(int langidx, CommClass.GraphSet graphset, CommClass.GraphSetEx graphsetex, bool viewOpenSch = true)
        {
            InitializeComponent();

            tsbtnGeneralViewScheduleInfor.Visible = viewOpenSch;

            this.DoubleBuffered = true;

            // A null graphset or graphsetex falls back to a default object, so later code never
            // checks these fields for null.
            _GraphSet = graphset ?? new CommClass.GraphSet();
            _GraphSetEx = graphsetex ?? new CommClass.GraphSetEx(0);

            // The position in this array is the Y axis index: combo i draws on scGraph.YAxes[i]
            // and stores into YAxesFormat[i].
            _TscbYAxes = new ToolStripComboBox[] { tscbY1Axis, tscbY2Axis, tscbY3Axis, tscbY4Axis };

            tscbXAxis.Items.AddRange(XAxesString);
            tscbY1Axis.Items.AddRange(Y1AxesString);
            // Starts at 1, so only Y2 to Y4 get the extra "None" entry; Y1 always names a
            // quantity.
            for (int i = 1; i < _TscbYAxes.Length; i++)
            {
                _TscbYAxes[i].Items.AddRange(YOtherAxesString);
            }

            InitGraph();

            // Checked means REST records are shown; DrawPlot filters them out only when this is
            // unchecked.
            tsbtnGeneralViewHideRestData.Checked = true;

            // Ends by selecting the axes stored in GraphSetEx, so the combos must be filled first.
            SetLanguage(langidx);
        }

        #endregion

        #region Member variable

        public event EventHandler OpenSchEditorClick;

        public event EventHandler OpenDataEditorClick;

        /// <summary>
        /// The file limit is checked by the open dialog against the rows already in the legend.
        /// </summary>
        public const int MAX_GRAPH_FILE = 20;

        // The quantities of a record an axis can show. Times are in seconds here; the time axis
        // shows them in the chosen TimeFormat.
        private static readonly Dictionary<string, Func<UnitReportGeneralData, double>> _Values = new Dictionary<string, Func<UnitReportGeneralData, double>>()
        {
            { "Test time", d => d.TestTime.TotalSeconds },
            { "Cycle time", d => d.CycleTime.TotalSeconds },
            { "Step time", d => d.StepTime.TotalSeconds },
            { "Eref", d => d.Voltage },
            { "I", d => d.Current },
            { "Log|I|", d => Math.Log10(Math.Abs(d.Current)) },
            { "|Q|", d => d.AbsQ },
            { "Accumulate Q", d => d.AccQ },
            { "Ch Q", d => d.ChgQ },
            { "Dch Q", d => d.DchgQ },
            { "Accumulate Wh", d => d.AccWh },
            { "Power", d => d.Power },
            { "Aux", d => d.Auxiliary },
            { "Temp", d => d.Temperature },
        };

        /// <summary>
        /// Every entry except "None" must be a key of _Values, because GetValue looks names up
        /// there without a check.
        /// </summary>
        public static string[] XAxesString = { "Test time", "Cycle time", "Step time", "Eref", "I", "Log|I|", "|Q|", "Accumulate Q" };
        public static string[] Y1AxesString = { "Eref", "I", "Log|I|", "|Q|", "Accumulate Q", "Ch Q", "Dch Q", "Accumulate Wh", "Power", "Aux", "Temp" };
        /// <summary>
        /// "None" is not a key of _Values, so DrawPlot skips that axis and does not use up a plot
        /// style for it.
        /// </summary>
        public static string[] YOtherAxesString = new string[] { "None" }.Concat(Y1AxesString).ToArray();

        private ToolStripComboBox[] _TscbYAxes;

        /// <summary>
        /// The next PlotSets slot to use. It is reset by each DrawGraph and shared by all files, so
        /// styles continue from one file to the next.
        /// </summary>
        private int _LegendIndex = 0;

        // True while code selects the axis combos, so each selection does not redraw.
        private bool _SelectingAxes = false;

        CommClass.GraphSet _GraphSet = null;
        CommClass.GraphSetEx _GraphSetEx = null;

        /// <summary>
        /// Passed both to DataFileReader and to AxisFormat, so reading and captions use the same
        /// unit choice.
        /// </summary>
        private bool _UnitC = false;
        /// <summary>
        /// When enabled, the open dialog always starts in AlwaysOpenPath; otherwise it starts in
        /// the last folder opened.
        /// </summary>
        private bool _EnAlwaysOpenPath = false;
        private string _AlwaysOpenPath = "";
        private string _SchTempPath = "";
        private string _MsgBoxCaption = "";
        private int _TimeFormat = 0;

        public string MsgBoxCaption
        {
            set { this._MsgBoxCaption = value; }
        }
        public bool UnitC
        {
            set { this._UnitC = value; }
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
        /// Kept for the IVMan tools; this window has no button that starts them.
        /// </summary>
        public string IVManPath { private get; set; }
        /// <summary>
        /// 0: time axes in hours (the hh:mm:ss option; the graph's labels are numbers), 1: in seconds.
        /// </summary>
        public int TimeFormat
        {
            set { this._TimeFormat = value; }
        }

        #endregion

        #region Language & Init

        public void SetLanguage(int langidx)
        {
            // Setting Resources.Culture makes the tooltip lookups below, and later messages, use
            // the chosen language.
            DataManager.Properties.Resources.Culture = CommClass.Common.SetLanguage(this, langidx, typeof(GeneralGraphForm));

            this.tsbtnGeneralOpenDataFile.ToolTipText = Resources.Open_Data_File;
            this.tsbtnGeneralUnloadData.ToolTipText = Resources.Unload_Selected_File_on_Graph;
            this.tsbtnGeneralViewHideRestData.ToolTipText = Resources.View_s_Hide_REST_Data;
            this.tsbtnGeneralViewScheduleInfor.ToolTipText = Resources.Open_Schedule_Editor;
            this.tsbtnGeneralDataEditor.ToolTipText = Resources.Open_Data_Editor;

            // Picks the axes stored in the settings and redraws, so a change of language also
            // refreshes captions.
            SelectAxes(_GraphSetEx.XAxisFormat, _GraphSetEx.YAxesFormat);
        }

        private void InitGraph()
        {
            // Clears plots before axes, because each plot is bound to a Y axis that is about to be
            // replaced.
            scGraph.Plots.Clear();
            scGraph.YAxes.Clear();

            // Y1 to Y4 in this order, left, right, left, right, as in CycleGraphForm.
            for (int i = 0; i < 4; i++)
            {
                YAxisPosition pos = (i % 2 == 0) ? YAxisPosition.Left : YAxisPosition.Right;
                YAxis yAxis = new YAxis() { Position = pos, CaptionPosition = pos, Visible = false };
                yAxis.CaptionForeColor = _GraphSet.YAxesColor[i];
                yAxis.MajorDivisions.LabelForeColor = _GraphSet.YAxesColor[i];
                yAxis.MajorDivisions.TickColor = _GraphSet.YAxesColor[i];
                yAxis.MajorDivisions.GridColor = _GraphSet.MajorGridColor;
                yAxis.MinorDivisions.GridColor = _GraphSet.MinorGridColor;
                scGraph.YAxes.Add(yAxis);
            }

            // XAxes[0] is the single X axis added by the designer; only its colours are set here.
            scGraph.XAxes[0].CaptionForeColor = _GraphSet.XAxisColor;
            scGraph.XAxes[0].MajorDivisions.LabelForeColor = _GraphSet.XAxisColor;
            scGraph.XAxes[0].MajorDivisions.TickColor = _GraphSet.XAxisColor;
            scGraph.XAxes[0].MajorDivisions.GridColor = _GraphSet.MajorGridColor;
            scGraph.XAxes[0].MinorDivisions.GridColor = _GraphSet.MinorGridColor;

            scGraph.PlotAreaColor = _GraphSet.PlotAreaColor;
        }

        #endregion

        #region Files

        private void tsbtnOpenDataFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Resources.Open_Data_File;
            ofd.InitialDirectory = _EnAlwaysOpenPath ? _AlwaysOpenPath : _GraphSetEx.OpenPath;
            ofd.Multiselect = true;
            ofd.Filter = string.Format(
                "{0} (*.wrd;*.rfd;*.sdo;*.sde;*.wdf)|*.wrd;*.rfd;*.sdo;*.sde;*.wdf|{1} (*.*)|*.*",
                Resources.Data_Files, Resources.All_Files);

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Nothing is loaded when the selection does not fit in the legend.
                if (c1FlexGridLegend.Nodes.Length + ofd.FileNames.Length > MAX_GRAPH_FILE)
                {
                    MessageBox.Show(Resources.Msg_ExceedsOpenFiles, _MsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                LoadFiles(ofd.FileNames);
                // FileName is the first picked file, and its folder becomes the next starting
                // folder.
                _GraphSetEx.OpenPath = Path.GetDirectoryName(ofd.FileName);
            }
        }

        /// <summary>
        /// Reads the records of each file into a legend row and draws them all.
        /// </summary>
        public void LoadFiles(string[] filenames)
        {
            Cursor = Cursors.WaitCursor;
            // Paths that do not exist are skipped with no message; a file that fails to open gets
            // a message and is skipped.
            foreach (string filename in filenames.Where(File.Exists))
            {
                DataFileReader df = new DataFileReader(_UnitC);
                if (!df.Open(filename))
                {
                    MessageBox.Show(string.Format("{0}\n{1}", Resources.Failed_File_Open, filename), _MsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                List<UnitReportGeneralData> records = new List<UnitReportGeneralData>();
                int ret;
                do
                {
                    UnitReportGeneralData gdata;
                    UnitReportCycleData cdata;
                    // A return of 0 with a record adds it, -1 ends the file, and any other value
                    // is passed over without storing anything.
                    ret = df.ReadDatas(out gdata, out cdata, true);
                    if (ret == 0 && gdata != null)
                    {
                        records.Add(gdata);
                    }
                } while (ret != -1);

                // Level-0 rows are files; DrawPlot adds their plot rows as children.
                Node node = c1FlexGridLegend.Rows.AddNode(0);
                node.Data = Path.GetFileName(filename);
                // Same row record as CycleGraphForm: file name, file header, data header, then the
                // records in place of its graph data.
                node.Row.UserData = new object[] { filename, df.FileHeader, df.DataHeader, records };
                // The reader is closed once the records are in memory; redraws use only the stored
                // list.
                df.Close();
            }
            Cursor = Cursors.Default;

            DrawGraph();
        }

        /// <summary>
        /// The file node of the legend's current row (a plot row gives its file); null when none.
        /// </summary>
        private Node GetSelectedFileNode()
        {
            // A current row above the fixed rows means no data row is selected.
            if (c1FlexGridLegend.Nodes.Length == 0 || c1FlexGridLegend.Row < c1FlexGridLegend.Rows.Fixed)
            {
                return null;
            }
            Node node = c1FlexGridLegend.Rows[c1FlexGridLegend.Row].Node;
            // Walks up from a plot row to its file row at level 0.
            while (node != null && node.Level > 0)
            {
                node = node.Parent;
            }
            return node;
        }

        private void tsbtnUnloadData_Click(object sender, EventArgs e)
        {
            Node node = GetSelectedFileNode();
            if (node == null)
            {
                return;
            }
            // Removes the file row together with its plot rows; the redraw then rebuilds plots
            // from the rows left.
            node.RemoveNode();
            DrawGraph();
        }

        private void Form_GeneralGraph_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                // Accepts the drop only if every name ends exactly in ".wrd" with that case; any
                // other name refuses the whole drop.
                e.Effect = files.All(f => Path.GetExtension(f) == ".wrd") ? DragDropEffects.Move : DragDropEffects.None;
            }
        }

        private void Form_GeneralGraph_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped list goes through the same reading and drawing as the open dialog.
            LoadFiles(e.Data.GetData(DataFormats.FileDrop) as string[]);
        }

        private void tsbtnViewScheduleInfor_Click(object sender, EventArgs e)
        {
            Node node = GetSelectedFileNode();
            if (node == null)
            {
                return;
            }
            object[] rowparam = (object[])node.Row.UserData;
            string dataFile = (string)rowparam[0];
            DataFileHeader header = (DataFileHeader)rowparam[1];
            // A file header without a schedule has nothing to save, so the editor is not opened.
            if (header.SeqDataSet == null)
            {
                MessageBox.Show(Resources.Msg_NoSchInfor, _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The schedule copy goes into a folder named after the data file, as in CycleGraphForm.
            string path = Path.Combine(_SchTempPath, Path.GetFileName(dataFile));
            // Each data file gets its own folder under SchTempPath, so schedules with the same
            // file name from different data files do not clash.
            Directory.CreateDirectory(path);
            string fileName = Path.Combine(path, Path.GetFileName(header.SeqDataSet.FileName));
            SeqDataSet.Save(fileName, header.SeqDataSet);

            // The saved schedule's path is handed to the listener; with no subscriber nothing
            // opens.
            OpenSchEditorClick?.Invoke(this, new DataViewerEventArgs(fileName, false, true, -1));
        }

        private void tsbtnDataEditor_Click(object sender, EventArgs e)
        {
            Node node = GetSelectedFileNode();
            if (node == null)
            {
                return;
            }
            OpenDataEditorClick?.Invoke(this, new DataViewerEventArgs(null, (string)((object[])node.Row.UserData)[0]));
        }

        #endregion

        #region Axes

        /// <summary>
        /// Selects the named quantities in the axis combos (the first of a list when a name is not in
        /// it) and draws the graph once.
        /// </summary>
        private void SelectAxes(string xName, string[] yNames)
        {
            // Each SelectedIndex change would otherwise raise tscbAxis_SelectedIndexChanged and
            // redraw up to five times.
            _SelectingAxes = true;
            // IndexOf returns -1 for an unknown name, and Math.Max turns that into 0, "Test time"
            // for X; for Y2 to Y4, 0 is "None".
            tscbXAxis.SelectedIndex = Math.Max(0, Array.IndexOf(XAxesString, xName));
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                string[] list = (i == 0) ? Y1AxesString : YOtherAxesString;
                // yNames needs at least as many entries as there are Y combos.
                _TscbYAxes[i].SelectedIndex = Math.Max(0, Array.IndexOf(list, yNames[i]));
            }
            _SelectingAxes = false;

            DrawGraph();
        }

        private void tscbAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_SelectingAxes)
            {
                DrawGraph();
            }
        }

        private void tsbtnIvsVGraph_Click(object sender, EventArgs e)
        {
            SelectAxes("Eref", new string[] { "I", "None", "None", "None" });
        }

        private void tsbtnVvsLogIGraph_Click(object sender, EventArgs e)
        {
            SelectAxes("Log|I|", new string[] { "Eref", "None", "None", "None" });
        }

        private void tsbtnErefDivIvsTimeGraph_Click(object sender, EventArgs e)
        {
            SelectAxes("Test time", new string[] { "Eref", "I", "None", "None" });
        }

        private void tsbtnErefvsAbsQGraph_Click(object sender, EventArgs e)
        {
            SelectAxes("|Q|", new string[] { "Eref", "None", "None", "None" });
        }

        private void tsbtnViewHideRestData_Click(object sender, EventArgs e)
        {
            DrawGraph();
        }

        private bool IsTime(string name)
        {
            // Matches "Test time", "Cycle time" and "Step time", the only names with that ending.
            return name.EndsWith(" time");
        }

        private double GetValue(string name, UnitReportGeneralData data)
        {
            double value = _Values[name](data);
            // Times are stored in seconds and shown in hours unless TimeFormat is 1; for example
            // 7200 s gives 2.0.
            return (IsTime(name) && _TimeFormat != 1) ? value / 3600.0 : value;
        }

        private void ApplyAxis(Axis axis, string name)
        {
            AxisFormat format = new AxisFormat(name, _UnitC);
            // Time captions name the unit used by GetValue; the other quantities take their
            // caption from AxisFormat.
            axis.Caption = IsTime(name) ? string.Format("{0} ({1})", name, _TimeFormat == 1 ? "s" : "h") : format.GetCaption();
            axis.MajorDivisions.LabelFormat = new FormatString(format.GraphFormatStringMode, format.GraphFormatString);
            // The grid follows X and Y1 only, as in CycleGraphForm.
            axis.MajorDivisions.GridVisible = _GraphSetEx.ViewGrid && (axis == scGraph.XAxes[0] || axis == scGraph.YAxes[0]);
            axis.Visible = format.Visible;
            // Each redraw rescales the axis to the data now plotted.
            axis.Mode = AxisMode.AutoScaleLoose;
            // Keeps the axis format with the axis.
            axis.Tag = format;
        }

        #endregion

        #region Graph

        private void DrawGraph()
        {
            _LegendIndex = 0;

            // Batches the changes so the graph and legend repaint once at the end.
            scGraph.BeginUpdate();
            c1FlexGridLegend.BeginUpdate();
            scGraph.Plots.Clear();

            // Writes the combo choices back into the settings, so they are kept with the settings
            // object.
            _GraphSetEx.XAxisFormat = (string)tscbXAxis.SelectedItem;
            ApplyAxis(scGraph.XAxes[0], _GraphSetEx.XAxisFormat);
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                _GraphSetEx.YAxesFormat[i] = (string)_TscbYAxes[i].SelectedItem;
                ApplyAxis(scGraph.YAxes[i], _GraphSetEx.YAxesFormat[i]);
            }

            // Only top-level file rows are visited; DrawPlot rebuilds each one's plot rows.
            foreach (Node node in c1FlexGridLegend.Nodes)
            {
                DrawPlot(node);
            }

            c1FlexGridLegend.EndUpdate();
            scGraph.EndUpdate();
        }

        private void DrawPlot(Node node)
        {
            // Old plot rows go first, so a redraw does not pile up duplicate legend entries.
            foreach (Node child in node.Nodes)
            {
                child.RemoveNode();
            }

            List<UnitReportGeneralData> records = (List<UnitReportGeneralData>)((object[])node.Row.UserData)[3];
            if (!tsbtnGeneralViewHideRestData.Checked)
            {
                // Filters a new list, so the stored records keep their REST rows for later
                // redraws.
                records = records.Where(r => !r.Rest).ToList();
            }

            string xName = _GraphSetEx.XAxisFormat;
            // X values are worked out once per file and shared by all of its Y plots; with Log|I|,
            // a zero current gives negative infinity from Math.Log10.
            double[] xData = records.Select(r => GetValue(xName, r)).ToArray();

            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                string yName = _GraphSetEx.YAxesFormat[i];
                if (!_Values.ContainsKey(yName))
                {
                    continue;
                }

                // Style slot, for example with 3 PlotSets and two files with two Y axes each,
                // slots 0, 1, 2 and 0.
                PlotSet set = _GraphSet.PlotSets[_LegendIndex];
                ScatterPlot plot = new ScatterPlot(scGraph.XAxes[0], scGraph.YAxes[i]);
                plot.LineColor = set.LineColor;
                // Converts the style by its name, so PlotSet styles must have names that exist in
                // LineStyle or Enum.Parse throws; with lines turned off, only points show.
                plot.LineStyle = _GraphSetEx.ViewLine ? (LineStyle)Enum.Parse(typeof(LineStyle), set.LineStyle.ToString()) : LineStyle.None;
                plot.LineWidth = set.LineWidth;
                plot.PointColor = set.LineColor;
                plot.PointStyle = _GraphSetEx.ViewPoint ? (PointStyle)Enum.Parse(typeof(PointStyle), set.PointStyle.ToString()) : PointStyle.None;
                plot.PlotXY(xData, records.Select(r => GetValue(yName, r)).ToArray());
                plot.Tag = set;
                scGraph.Plots.Add(plot);

                // The PlotNodeValue both labels the row and gives OwnerDrawCell the line colour.
                Node plotNode = node.AddNode(NodeTypeEnum.LastChild,
                    new PlotNodeValue(string.Format("{0} vs {1}", yName, xName), Color.White, set.LineColor));
                plotNode.Row.UserData = plot;

                // Wraps to 0 after the last PlotSet, so any number of plots reuses styles in turn.
                _LegendIndex = (_LegendIndex + 1) % _GraphSet.PlotSets.Length;
            }
        }

        /// <summary>
        /// A plot row shows a line in its plot's colour after the name.
        /// </summary>
        private void c1FlexGridLegend_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            Node node = c1FlexGridLegend.Rows[e.Row].Node;
            // File rows hold a plain string, so they fall through to the grid's default drawing.
            PlotNodeValue value = (node != null) ? node.Data as PlotNodeValue : null;
            if (value == null)
            {
                return;
            }
            e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Content);
            using (Pen pen = new Pen(value.LineColor, 3f))
            {
                int y = e.Bounds.Top + e.Bounds.Height / 2;
                // A 30-pixel line ending 4 pixels from the cell's right edge, at its vertical
                // middle.
                e.Graphics.DrawLine(pen, e.Bounds.Right - 34, y, e.Bounds.Right - 4, y);
            }
            e.Handled = true;
        }

        private void c1FlexGridLegend_Resize(object sender, EventArgs e)
        {
            // Keeps the single legend column as wide as the grid whenever the panel resizes.
            c1FlexGridLegend.Cols[0].Width = c1FlexGridLegend.ClientSize.Width;
        }

        #endregion
    }
}
