using System.Drawing;

namespace DataManager.CommClass
{
    /// <summary>
    /// Legend node of one plot: its name and the colours its row is painted with.
    /// </summary>
    public class PlotNodeValue
    {
        public string Name { get; private set; }
        public Color BackColor { get; private set; }
        public Color LineColor { get; private set; }

        public PlotNodeValue(string name, Color backColor, Color lineColor)
        {
            Name = name;
            BackColor = backColor;
            LineColor = lineColor;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
