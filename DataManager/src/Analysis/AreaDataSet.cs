using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using CommonLib;

namespace DataManager.Analysis
{
    /// <summary>
    /// A CV area on the graph and in the result tree: the two segments against voltage with the
    /// area between them filled, and the area value as a caption in their middle.
    /// </summary>
    public class AreaDataSet
    {
        Color _color;

        public AreaDataSet()
        {
            AreaData = new AreaData();
            TreeNode = new TreeNode();
        }

        public AreaData AreaData { get; set; }
        public int Index { get; private set; }
        public bool IsInit { get; private set; }
        public TreeNode TreeNode { get; private set; }
        public ScatterPlot Seg1Plot { get; private set; }
        public ScatterPlot Seg2Plot { get; private set; }
        public XYPointAnnotation AreaAnno { get; private set; }

        /// <summary>
        /// A result of its own, numbered and coloured.
        /// </summary>
        public void Init(int index, Color color)
        {
            Index = index;
            InitCyc(color);
        }

        /// <summary>
        /// A member of a cycle area set, which carries the number and colour itself.
        /// </summary>
        public void InitCyc(Color color)
        {
            _color = color;
            // Both segments sorted by voltage; the second closed with the first's end points, so
            // the fill between them shuts at both voltage ends.
            var seg1 = AreaData.Seg1DataList.OrderBy(x => x.Voltage).ToList();
            var seg2 = AreaData.Seg2DataList.OrderBy(x => x.Voltage).ToList();
            List<double> v1 = seg1.Select(x => x.Voltage).ToList();
            List<double> i1 = seg1.Select(x => x.Current).ToList();
            List<double> v2 = seg2.Select(x => x.Voltage).ToList();
            List<double> i2 = seg2.Select(x => x.Current).ToList();
            v2.Insert(0, v1.First());
            i2.Insert(0, i1.First());
            v2.Add(v1.Last());
            i2.Add(i1.Last());

            Seg2Plot = new ScatterPlot { LineColor = color, LineColorPrecedence = ColorPrecedence.UserDefinedColor };
            Seg1Plot = new ScatterPlot { LineColor = color, LineColorPrecedence = ColorPrecedence.UserDefinedColor };
            Seg1Plot.BasePlot = Seg2Plot;
            Seg1Plot.FillBase = XYPlotFillBase.Plot;
            Seg1Plot.FillMode = PlotFillMode.Fill;
            Seg1Plot.FillToBaseColor = Color.FromArgb(60, color);
            Seg1Plot.PlotXY(v1.ToArray(), i1.ToArray());
            Seg2Plot.PlotXY(v2.ToArray(), i2.ToArray());

            AreaAnno = new XYPointAnnotation();
            AreaAnno.ArrowVisible = false;
            AreaAnno.CaptionForeColor = color;
            AreaAnno.ShapeFillColor = color;
            AreaAnno.ShapeSize = new Size(8, 8);
            AreaAnno.ShapeStyle = ShapeStyle.Oval;
            AreaAnno.CaptionFont = new Font("Consolas", 9F);
            AreaAnno.CaptionAlignment = new AnnotationCaptionAlignment(BoundsAlignment.None, -25, -10);
            AreaAnno.Caption = CoTypeString.ToEngineeringNotationII(AreaData.AreaCV, "", "C");
            AreaAnno.XPosition = (v1.Average() + v2.Average()) / 2;
            AreaAnno.YPosition = (i1.Average() + i2.Average()) / 2;
            IsInit = true;
            ResetGraph(false, new List<int>(), false);
        }

        public void SetAreaNode()
        {
            AreaData a = AreaData;
            TreeNode.Text = string.Format("AREA{0}", Index + 1);
            TreeNode.ForeColor = _color;
            TreeNode.Tag = this;
            TreeNode.Nodes.Clear();
            TreeNode.Nodes.Add(string.Format("Segment No. : {0},{1}", a.Segment1 + 1, a.Segment2 + 1));
            TreeNode.Nodes.Add(string.Format("Area(CV) : {0}", CoTypeString.ToEngineeringNotationII(a.AreaCV, "", "C")));
            TreeNode.Nodes.Add(string.Format("Background Area : {0}", CoTypeString.ToEngineeringNotationII(a.BgArea, "", "C")));
            TreeNode.Nodes.Add(string.Format("Peak Area : {0}", CoTypeString.ToEngineeringNotationII(a.PeakArea, "", "C")));
        }

        /// <summary>
        /// Shown, as the form shows a pending area, only in I-V mode with exactly this area's two
        /// segments selected (one cycle on the cycle tab).
        /// </summary>
        public void ResetGraph(bool single, List<int> selSegs, bool vmode)
        {
            bool shown = vmode && single && selSegs.Count == 2
                && selSegs.Contains(AreaData.Segment1) && selSegs.Contains(AreaData.Segment2);
            Seg1Plot.Visible = shown;
            Seg2Plot.Visible = shown;
            AreaAnno.Visible = shown;
        }
    }
}
