/*
 * Loads the impedance records of data files into a tree-style legend grid and plots them on a
 * scatter graph. LoadFiles reads each file once and stores its path, headers and record list in a
 * top-level legend node. DrawGraph then rebuilds every plot from those stored lists, so switching
 * views never re-reads the files. The view lives in _GraphSetEx as axis names: SetView writes
 * them, DrawGraph applies them to the axes through ApplyAxis, and DrawPlot replaces each file
 * node's children with one child row per plotted Y axis. _Values maps axis names to record
 * accessors, and a name missing from it is not drawn. Colors and styles come from
 * _GraphSet.PlotSets in turn, starting again at each redraw.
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
using LantaDor.Data.SMData;
using NationalInstruments.UI;

namespace DataManager
{
    /// <summary>
    /// Graph of the impedance (EIS) records of data files, as a Nyquist plot (Zre against -Zim) or a
    /// Bode plot (|Z| and phase against the frequency on log scales). The sibling of CycleGraphForm
    /// for EIS data.
    /// </summary>
    public partial class EisGraphForm : Form
    {
        #region Constructor

        /// <summary>
        /// viewOpenSch is taken as the other graph windows take it; this window has no schedule
        /// button.
        /// </summary>
        public EisGraphForm(int langidx, CommClass.GraphSet graphset, CommClass.GraphSetEx graphsetex, bool viewOpenSch = true)
        {
            InitializeComponent();

            // Double buffering avoids flicker while plots are rebuilt.
            this.DoubleBuffered = true;

            // A null argument is replaced by a new default instance, so later code reads both
            // settings without null checks.
            _GraphSet = graphset ?? new CommClass.GraphSet();
            _GraphSetEx = graphsetex ?? new CommClass.GraphSetEx(2);

            // Must come before SetView, because SetView calls DrawGraph, which uses the two Y axes
            // InitGraph creates.
            InitGraph();

            DataManager.Properties.Resources.Culture = CommClass.Common.SetLanguage(this, langidx, typeof(EisGraphForm));
            this.tsbtnOpenDataFile.ToolTipText = Resources.Open_Data_File;
            this.tsbtnUnloadData.ToolTipText = Resources.Unload_Selected_File_on_Graph;
            this.tsbtnDataEditor.ToolTipText = Resources.Open_Data_Editor;

            // The view stored in GraphSetEx: Bode when its X axis is the frequency.
            SetView(_GraphSetEx.XAxisFormat == BodeX);
        }

        #endregion

        #region Member variable

        public event EventHandler OpenDataEditorClick;

        /// <summary>
        /// Checked only in the open-file handler, against the number of file nodes already loaded
        /// plus the number chosen.
        /// </summary>
        public const int MAX_GRAPH_FILE = 20;

        /// <summary>
        /// The X axis name that marks the Bode view; it is both a key of _Values and the test used
        /// by the constructor and DrawGraph.
        /// </summary>
        private const string BodeX = "Frequency";

        /// <summary>
        /// Keys match the names SetView writes into _GraphSetEx. "-Zim" negates the stored value,
        /// so the Nyquist Y axis shows the negated imaginary part.
        /// </summary>
        private static readonly Dictionary<string, Func<UnitSMEisData, double>> _Values = new Dictionary<string, Func<UnitSMEisData, double>>()
        {
            { "Zre", d => d.Zre },
            { "-Zim", d => -d.Zim },
            { BodeX, d => d.Frequency },
            { "|Z|", d => d.Zmag },
            { "Phase", d => d.ZPhase },
        };

        /// <summary>
        /// Index of the next PlotSet. DrawGraph resets it, and DrawPlot advances it once per plot,
        /// wrapping at the end of PlotSets.
        /// </summary>
        private int _LegendIndex = 0;

        CommClass.GraphSet _GraphSet = null;
        CommClass.GraphSetEx _GraphSetEx = null;

        /// <summary>
        /// Passed to both DataFileReader and AxisFormat.
        /// </summary>
        private bool _UnitC = false;
        /// <summary>
        /// When set, the open dialog starts at _AlwaysOpenPath instead of the last folder used.
        /// </summary>
        private bool _EnAlwaysOpenPath = false;
        private string _AlwaysOpenPath = "";
        private string _MsgBoxCaption = "";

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
        /// <summary>
        /// Kept for the ZMAN tool; this window has no button that starts it.
        /// </summary>
        public string ZManPath { private get; set; }
        /// <summary>
        /// Kept as the other graph windows keep it; EIS records have no schedule action here.
        /// </summary>
        public string SchTempPath { private get; set; }
        /// <summary>
        /// Kept as the other graph windows keep it; the Nyquist and Bode plots have no time axis.
        /// </summary>
        public int TimeFormat { private get; set; }

        #endregion

        #region Init

        /// <summary>
        /// Replaces the designer's Y axes with two hidden ones, left and right, colored from
        /// YAxesColor[0] and [1]. ApplyAxis sets their visibility later. YAxesFormat holds four
        /// names, but the loops run over YAxes.Count, so only the first two are used.
        /// </summary>
        private void InitGraph()
        {
            scGraph.Plots.Clear();
            scGraph.YAxes.Clear();

            // Y1 on the left (-Zim or |Z|), Y2 on the right (phase).
            for (int i = 0; i < 2; i++)
            {
                YAxisPosition pos = (i == 0) ? YAxisPosition.Left : YAxisPosition.Right;
                YAxis yAxis = new YAxis() { Position = pos, CaptionPosition = pos, Visible = false };
                yAxis.CaptionForeColor = _GraphSet.YAxesColor[i];
                yAxis.MajorDivisions.LabelForeColor = _GraphSet.YAxesColor[i];
                yAxis.MajorDivisions.TickColor = _GraphSet.YAxesColor[i];
                yAxis.MajorDivisions.GridColor = _GraphSet.MajorGridColor;
                yAxis.MinorDivisions.GridColor = _GraphSet.MinorGridColor;
                scGraph.YAxes.Add(yAxis);
            }

            // The X axis is the designer's xAxis1.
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
                "{0} (*.z#;*.zmf;*.csv;*.sdo;*.sde;*.seo;*.wdf)|*.z#;*.zmf;*.csv;*.sdo;*.sde;*.seo;*.wdf|{1} (*.*)|*.*",
                Resources.Data_Files, Resources.All_Files);

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // For example, 18 files already loaded plus 3 chosen is more than 20, so none of
                // the 3 is loaded.
                if (c1FlexGridLegend.Nodes.Length + ofd.FileNames.Length > MAX_GRAPH_FILE)
                {
                    MessageBox.Show(Resources.Msg_ExceedsOpenFiles, _MsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                LoadFiles(ofd.FileNames);
                // FileName is the first chosen file, and its folder is where the next open starts.
                _GraphSetEx.OpenPath = Path.GetDirectoryName(ofd.FileName);
            }
        }

        /// <summary>
        /// Reads the EIS records of each file into a legend row and draws them all.
        /// </summary>
        public void LoadFiles(string[] filenames)
        {
            Cursor = Cursors.WaitCursor;
            // Paths that no longer exist are skipped without a message. A file that fails to open
            // shows an error and the rest still load.
            foreach (string filename in filenames.Where(File.Exists))
            {
                DataFileReader df = new DataFileReader(_UnitC);
                if (!df.Open(filename))
                {
                    MessageBox.Show(string.Format("{0}\n{1}", Resources.Failed_File_Open, filename), _MsgBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                List<UnitSMEisData> records = new List<UnitSMEisData>();
                int ret;
                do
                {
                    UnitReportGeneralData gdata;
                    UnitReportCycleData cdata;
                    UnitSMEisData edata;
                    // Reading stops at -1. A result of 0 with EIS data is kept, and any other
                    // result skips that record and keeps reading.
                    ret = df.ReadDatas(out gdata, out cdata, out edata, true);
                    if (ret == 0 && edata != null)
                    {
                        records.Add(edata);
                    }
                } while (ret != -1);

                Node node = c1FlexGridLegend.Rows.AddNode(0);
                node.Data = Path.GetFileName(filename);
                // Layout of the node data: [0] path, used by the data editor event; [1] file
                // header; [2] data header; [3] record list, used by DrawPlot. The file is closed
                // right after, and only these in-memory copies are used from then on.
                node.Row.UserData = new object[] { filename, df.FileHeader, df.DataHeader, records };
                df.Close();
            }
            Cursor = Cursors.Default;

            DrawGraph();
        }

        /// <summary>
        /// Returns null when no file is loaded or the cursor is on a fixed row. From a plot child
        /// row it climbs to the level-0 file node, so selecting a plot line acts on its file.
        /// </summary>
        private Node GetSelectedFileNode()
        {
            if (c1FlexGridLegend.Nodes.Length == 0 || c1FlexGridLegend.Row < c1FlexGridLegend.Rows.Fixed)
            {
                return null;
            }
            Node node = c1FlexGridLegend.Rows[c1FlexGridLegend.Row].Node;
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
            node.RemoveNode();
            // Redraws from the remaining nodes, which also restarts the plot colors from the first
            // PlotSet.
            DrawGraph();
        }

        private void tsbtnDataEditor_Click(object sender, EventArgs e)
        {
            Node node = GetSelectedFileNode();
            if (node == null)
            {
                return;
            }
            // The event carries the file path of the selected node, with null as the first
            // argument.
            OpenDataEditorClick?.Invoke(this, new DataViewerEventArgs(null, (string)((object[])node.Row.UserData)[0]));
        }

        #endregion

        #region Graph

        private void tsbtnNyquist_Click(object sender, EventArgs e)
        {
            SetView(false);
        }

        private void tsbtnBode_Click(object sender, EventArgs e)
        {
            SetView(true);
        }

        /// <summary>
        /// Bode: |Z| and phase against the frequency, both on log scales but the phase. Nyquist: -Zim
        /// against Zre.
        /// </summary>
        private void SetView(bool bode)
        {
            // The two buttons act as a pair, and exactly one of them is checked.
            tsbtnNyquist.Checked = !bode;
            tsbtnBode.Checked = bode;

            _GraphSetEx.XAxisFormat = bode ? BodeX : "Zre";
            // Nyquist fills only Y1. Bode puts |Z| on the left axis and phase on the right.
            _GraphSetEx.YAxesFormat = bode ? new string[] { "|Z|", "Phase", "None", "None" } : new string[] { "-Zim", "None", "None", "None" };

            DrawGraph();
        }

        /// <summary>
        /// AxisFormat turns the axis name into a caption, a label format and a visibility. Tag
        /// keeps that format on the axis.
        /// </summary>
        private void ApplyAxis(Axis axis, string name, bool log)
        {
            AxisFormat format = new AxisFormat(name, _UnitC);
            axis.Caption = format.GetCaption();
            axis.MajorDivisions.LabelFormat = new FormatString(format.GraphFormatStringMode, format.GraphFormatString);
            // The grid follows X and Y1 only, as in CycleGraphForm.
            axis.MajorDivisions.GridVisible = _GraphSetEx.ViewGrid && (axis == scGraph.XAxes[0] || axis == scGraph.YAxes[0]);
            // In Bode, DrawGraph asks for a log scale only on X and Y1, so the phase stays linear.
            axis.ScaleType = log ? ScaleType.Logarithmic : ScaleType.Linear;
            axis.Visible = format.Visible;
            axis.Mode = AxisMode.AutoScaleLoose;
            axis.Tag = format;
        }

        private void DrawGraph()
        {
            _LegendIndex = 0;
            bool bode = _GraphSetEx.XAxisFormat == BodeX;

            // Repaints of the graph and the legend are held until every plot and legend row has
            // been rebuilt.
            scGraph.BeginUpdate();
            c1FlexGridLegend.BeginUpdate();
            scGraph.Plots.Clear();

            ApplyAxis(scGraph.XAxes[0], _GraphSetEx.XAxisFormat, bode);
            for (int i = 0; i < scGraph.YAxes.Count; i++)
            {
                ApplyAxis(scGraph.YAxes[i], _GraphSetEx.YAxesFormat[i], bode && i == 0);
            }

            foreach (Node node in c1FlexGridLegend.Nodes)
            {
                DrawPlot(node);
            }

            c1FlexGridLegend.EndUpdate();
            scGraph.EndUpdate();
        }

        /// <summary>
        /// Child rows from the previous draw are removed first, so repeated redraws do not stack up
        /// legend rows. The X values are computed once per file and shared by that file's plots.
        /// </summary>
        private void DrawPlot(Node node)
        {
            foreach (Node child in node.Nodes)
            {
                child.RemoveNode();
            }

            List<UnitSMEisData> records = (List<UnitSMEisData>)((object[])node.Row.UserData)[3];
            string xName = _GraphSetEx.XAxisFormat;
            double[] xData = records.Select(r => _Values[xName](r)).ToArray();

            for (int i = 0; i < scGraph.YAxes.Count; i++)
            {
                string yName = _GraphSetEx.YAxesFormat[i];
                if (!_Values.ContainsKey(yName))
                {
                    continue;
                }

                PlotSet set = _GraphSet.PlotSets[_LegendIndex];
                ScatterPlot plot = new ScatterPlot(scGraph.XAxes[0], scGraph.YAxes[i]);
                plot.LineColor = set.LineColor;
                // Line and point styles are converted between the two enum types by name. With
                // ViewLine or ViewPoint off, they become None.
                plot.LineStyle = _GraphSetEx.ViewLine ? (LineStyle)Enum.Parse(typeof(LineStyle), set.LineStyle.ToString()) : LineStyle.None;
                plot.LineWidth = set.LineWidth;
                plot.PointColor = set.LineColor;
                plot.PointStyle = _GraphSetEx.ViewPoint ? (PointStyle)Enum.Parse(typeof(PointStyle), set.PointStyle.ToString()) : PointStyle.None;
                // In Nyquist this gives one child "-Zim vs Zre". In Bode it gives "|Z| vs
                // Frequency" on Y1 and "Phase vs Frequency" on Y2.
                plot.PlotXY(xData, records.Select(r => _Values[yName](r)).ToArray());
                plot.Tag = set;
                scGraph.Plots.Add(plot);

                Node plotNode = node.AddNode(NodeTypeEnum.LastChild,
                    new PlotNodeValue(string.Format("{0} vs {1}", yName, xName), Color.White, set.LineColor));
                // The child row keeps its plot in UserData.
                plotNode.Row.UserData = plot;

                // For example, with 10 plot sets and 6 files in Bode, the 12 plots use sets 0 to 9
                // and then 0 and 1 again.
                _LegendIndex = (_LegendIndex + 1) % _GraphSet.PlotSets.Length;
            }
        }

        private void c1FlexGridLegend_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            Node node = c1FlexGridLegend.Rows[e.Row].Node;
            PlotNodeValue value = (node != null) ? node.Data as PlotNodeValue : null;
            if (value == null)
            {
                return;
            }
            e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Content);
            using (Pen pen = new Pen(value.LineColor, 3f))
            {
                int y = e.Bounds.Top + e.Bounds.Height / 2;
                e.Graphics.DrawLine(pen, e.Bounds.Right - 34, y, e.Bounds.Right - 4, y);
            }
            e.Handled = true;
        }

        private void c1FlexGridLegend_Resize(object sender, EventArgs e)
        {
            // The single legend column always spans the full client width.
            c1FlexGridLegend.Cols[0].Width = c1FlexGridLegend.ClientSize.Width;
        }

        #endregion
    }
}
