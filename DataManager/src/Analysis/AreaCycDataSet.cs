/*
 * Gathers the area results of one cycle-area detection under one number and colour. Init sets
 * both, and it must run before SetAreaNode, which builds one tree node with a child per member
 * area. ResetGraph forwards the view state to every member, so each member needs its plots already
 * built by InitCyc. GetAreaDataList hands back the bare results.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLib;

namespace DataManager.Analysis
{
    /// <summary>
    /// The CV areas of every two-segment cycle, kept as one result.
    /// </summary>
    public class AreaCycDataSet
    {
        int _index;
        Color _color;

        public AreaCycDataSet()
        {
            TreeNode = new TreeNode();
        }

        public TreeNode TreeNode { get; private set; }
        public List<AreaDataSet> AreaDataSetList { get; set; } = new List<AreaDataSet>();

        public void Init(int index, Color color)
        {
            _index = index;
            _color = color;
        }

        public void SetAreaNode()
        {
            // The number is shown 1-based, so index 0 gives "CYCLE AREA1".
            TreeNode.Text = string.Format("CYCLE AREA{0}", _index + 1);
            TreeNode.ForeColor = _color;
            TreeNode.Tag = this;
            // Clearing first lets the node be rebuilt after the list changes without its children
            // being doubled.
            TreeNode.Nodes.Clear();
            foreach (var ads in AreaDataSetList)
            {
                AreaData a = ads.AreaData;
                // The cycle is shown 1-based, and the CV area is written in engineering notation
                // with the unit C.
                TreeNode n = TreeNode.Nodes.Add(string.Format("Cycle{0} : {1}", a.Cycle + 1, CoTypeString.ToEngineeringNotationII(a.AreaCV, "", "C")));
                n.Nodes.Add(string.Format("Segment No. : {0},{1}", a.Segment1 + 1, a.Segment2 + 1));
                n.Nodes.Add(string.Format("Background Area : {0}", CoTypeString.ToEngineeringNotationII(a.BgArea, "", "C")));
                n.Nodes.Add(string.Format("Peak Area : {0}", CoTypeString.ToEngineeringNotationII(a.PeakArea, "", "C")));
            }
        }

        public void ResetGraph(bool single, List<int> selSegs, bool vmode)
        {
            foreach (var ads in AreaDataSetList)
                ads.ResetGraph(single, selSegs, vmode);
        }

        public List<AreaData> GetAreaDataList()
        {
            // This is a new list, but it holds the members' own AreaData objects, not copies.
            return AreaDataSetList.Select(a => a.AreaData).ToList();
        }
    }
}
