/*
 * Builds, once per saved peak, three plots and a point annotation in the result's colour, and then
 * redraws them for whatever data and view the form shows. PeakData must be filled before Init,
 * because the caption text is fixed there from PeakSI. Init must run before ResetAnnotation or
 * GetAnnotation, since the plots and the annotation do not exist until then. SetPeakNode fills the
 * tree node, which exists from construction. SaveAnnoCaptionPos writes the user's caption offsets
 * back into PeakData, so they are stored with the project's results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using CommonLib;

namespace DataManager.Analysis
{
    /// <summary>
    /// A saved peak on the graph and in the result tree: the peak samples filled down to their
    /// sloped baseline, the line from the baseline to the peak, and a captioned mark on the peak,
    /// all in the result's colour.
    /// </summary>
    public class PeakDataSet
    {
        /// <summary>
        /// This node is made once and handed out by GetNode. SetPeakNode refills the same node
        /// instead of replacing it, so the tree keeps a valid reference.
        /// </summary>
        TreeNode _node = new TreeNode();
        XYPointAnnotation _anno;
        Color _color;

        public PeakDataSet()
        {
            PeakData = new PeakData();
        }

        public PeakData PeakData { get; set; }
        public int Index { get; private set; }
        public ScatterPlot PKDataPlot { get; private set; }
        public ScatterPlot SLPlot { get; private set; }
        public ScatterPlot SLPPlot { get; private set; }

        public void Init(int index, Color color)
        {
            Index = index;
            _color = color;
            SLPlot = new ScatterPlot { LineColor = color, LineStyle = LineStyle.Dot, LineColorPrecedence = ColorPrecedence.UserDefinedColor };
            PKDataPlot = new ScatterPlot { LineColor = color, LineWidth = 2F, LineColorPrecedence = ColorPrecedence.UserDefinedColor };
            // The peak plot fills down to the sloped-baseline plot, which shades the area between
            // the peak samples and their baseline.
            PKDataPlot.BasePlot = SLPlot;
            PKDataPlot.FillBase = XYPlotFillBase.Plot;
            PKDataPlot.FillMode = PlotFillMode.Fill;
            // Alpha 60 of 255 keeps the fill translucent over the data plot.
            PKDataPlot.FillToBaseColor = Color.FromArgb(60, color);
            SLPPlot = new ScatterPlot { LineColor = color, LineWidth = 2F, LineColorPrecedence = ColorPrecedence.UserDefinedColor };

            _anno = new XYPointAnnotation();
            _anno.ArrowColor = color;
            _anno.ArrowHeadStyle = ArrowStyle.SolidTriangle;
            _anno.CaptionForeColor = color;
            _anno.ShapeFillColor = color;
            _anno.ShapeSize = new Size(8, 8);
            _anno.ShapeStyle = ShapeStyle.Oval;
            _anno.CaptionFont = new Font("Consolas", 9F);
            // The caption is written only here. A later change to PeakSI does not update it until
            // Init runs again, e.g. PEAK1 with PeakSI as three engineering-notation digits.
            _anno.Caption = string.Format("PEAK{0} : {1}", index + 1, CoTypeString.ToEngineeringNotation(PeakData.PeakSI, "", "A", 3));
            // The annotation stays hidden until ResetAnnotation finds the peak's sample in the
            // plotted data.
            _anno.Visible = false;
        }

        public void SetPeakNode()
        {
            PeakData p = PeakData;
            _node.Text = string.Format("PEAK{0}", Index + 1);
            _node.ForeColor = _color;
            _node.Tag = this;
            _node.Nodes.Clear();
            // Cycle and segment are stored 0-based and shown 1-based.
            _node.Nodes.Add(string.Format("Cycle : {0}, Segment : {1}", p.Cycle + 1, p.Segment + 1));
            _node.Nodes.Add(string.Format("Peak I(BL Slope) : {0}", CoTypeString.ToEngineeringNotationII(p.PeakSI, "", "A")));
            _node.Nodes.Add(string.Format("Peak I(BL Flat) : {0}", CoTypeString.ToEngineeringNotationII(p.PeakFI, "", "A")));
            _node.Nodes.Add(string.Format("Peak V(BL Slope) : {0}", CoTypeString.ToEngineeringNotationII(p.PeakSV, "", "V")));
            _node.Nodes.Add(string.Format("Peak V(BL Flat) : {0}", CoTypeString.ToEngineeringNotationII(p.PeakFV, "", "V")));
            _node.Nodes.Add(string.Format("Peak I(zero current) : {0}", CoTypeString.ToEngineeringNotationII(p.PeakI, "", "A")));
            _node.Nodes.Add(string.Format("Peak area(BL Slope) : {0}", CoTypeString.ToEngineeringNotationII(p.AreaS, "", "C")));
            _node.Nodes.Add(string.Format("Peak area(0A) : {0}", CoTypeString.ToEngineeringNotationII(p.Area0A, "", "C")));
        }

        public TreeNode GetNode()
        {
            return _node;
        }

        public XYPointAnnotation GetAnnotation()
        {
            return _anno;
        }

        /// <summary>
        /// Draws the peak against time, or against voltage in vmode, when its sample is among the
        /// plotted data, and hides it otherwise. With captionReset the caption goes back to where
        /// it was left in that view.
        /// </summary>
        public void ResetAnnotation(List<PdUnitData> datalist, bool vmode, bool captionReset)
        {
            // Times are doubles, so the peak counts as plotted when any sample lies within 1e-6 s
            // of PeakT. A null or empty list hides everything.
            bool shown = datalist != null && datalist.Any(d => Math.Abs(d.Time - PeakData.PeakT) < 1e-6);
            if (!shown)
            {
                // Clearing the data, rather than hiding the plots, leaves nothing drawn while the
                // plots stay attached to the graph.
                PKDataPlot.ClearData();
                SLPlot.ClearData();
                SLPPlot.ClearData();
                _anno.Visible = false;
                return;
            }
            // Only the x value changes with the view; current stays on y for all three plots.
            Func<PdUnitData, double> x = vmode ? (Func<PdUnitData, double>)(d => d.Voltage) : (d => d.Time);
            PKDataPlot.PlotXY(PeakData.PKDataList.Select(x).ToArray(), PeakData.PKDataList.Select(d => d.Current).ToArray());
            SLPlot.PlotXY(PeakData.SLDataList.Select(x).ToArray(), PeakData.SLDataList.Select(d => d.Current).ToArray());
            SLPPlot.PlotXY(PeakData.SLPeakDataList.Select(x).ToArray(), PeakData.SLPeakDataList.Select(d => d.Current).ToArray());
            // In voltage view the mark sits at PeakSV. The y value is PeakI in both views.
            _anno.XPosition = vmode ? PeakData.PeakSV : PeakData.PeakT;
            _anno.YPosition = PeakData.PeakI;
            // Without captionReset the caption keeps its present offset, whatever the user moved
            // it to.
            if (captionReset)
            {
                // Each array needs at least two entries; the defaults {0, 25} put the caption 25
                // px below the mark's x.
                float[] pos = vmode ? PeakData.VoltCaptionPos : PeakData.TimeCaptionPos;
                _anno.CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, pos[0], pos[1]);
            }
            _anno.Visible = true;
        }

        /// <summary>
        /// Keeps the caption's present offset as the place for the time view, or the voltage view
        /// when vmode.
        /// </summary>
        public void SaveAnnoCaptionPos(bool vmode)
        {
            // A new array is made each time, so the stored offsets do not change when the
            // annotation's caption is moved again later.
            float[] pos = { _anno.CaptionAlignment.XOffset, _anno.CaptionAlignment.YOffset };
            if (vmode)
                PeakData.VoltCaptionPos = pos;
            else
                PeakData.TimeCaptionPos = pos;
        }
    }
}
