/*
 * A new GraphSet holds the default look: grey axes and grids, a light plot area and 40 plot styles
 * built from the colour table. It is serialisable, so saved graph properties restore every colour
 * and style.
 */
using System;
using System.Drawing;

namespace DataManager.CommClass
{
    /// <summary>
    /// Colours of a graph's axes, grids and plot area, and the 40 plot styles used in turn for
    /// the plots (Graph Properties, saved as "Graph_V1.0").
    /// </summary>
    [Serializable]
    public class GraphSet
    {
        public Color XAxisColor { get; set; }
        /// <summary>
        /// One colour per Y axis; the constructor makes four.
        /// </summary>
        public Color[] YAxesColor { get; set; }
        public Color MajorGridColor { get; set; }
        public Color MinorGridColor { get; set; }
        public Color PlotAreaColor { get; set; }
        public PlotSet[] PlotSets { get; set; }

        // Default line colours of plots 1 to 40 (R, G, B).
        private static readonly int[,] _DefaultColors = new int[,]
        {
            { 255, 0, 0 }, { 0, 0, 255 }, { 125, 0, 0 }, { 0, 125, 0 }, { 0, 0, 125 },
            { 0, 255, 0 }, { 64, 128, 128 }, { 255, 0, 255 }, { 0, 0, 0 }, { 0, 64, 0 },
            { 125, 125, 0 }, { 0, 125, 125 }, { 125, 0, 125 }, { 125, 125, 125 }, { 62, 0, 0 },
            { 0, 255, 255 }, { 128, 128, 255 }, { 255, 128, 64 }, { 128, 64, 64 }, { 90, 0, 0 },
            { 90, 90, 0 }, { 128, 64, 64 }, { 0, 255, 64 }, { 200, 0, 0 }, { 200, 200, 0 },
            { 0, 200, 0 }, { 0, 200, 200 }, { 0, 0, 200 }, { 200, 0, 200 }, { 255, 120, 255 },
            { 60, 120, 255 }, { 60, 255, 120 }, { 128, 60, 60 }, { 47, 78, 24 }, { 0, 176, 176 },
            { 255, 128, 0 }, { 255, 0, 128 }, { 50, 100, 50 }, { 99, 120, 207 }, { 128, 0, 255 }
        };

        /// <summary>
        /// Every colour is set here, so a new instance is complete without any saved settings.
        /// </summary>
        public GraphSet()
        {
            PlotAreaColor = Color.FromArgb(240, 240, 240);
            XAxisColor = Color.FromArgb(69, 69, 69);
            YAxesColor = new Color[]
            {
                Color.FromArgb(69, 69, 69),
                Color.FromArgb(69, 69, 69),
                Color.FromArgb(69, 69, 69),
                Color.FromArgb(69, 69, 69)
            };
            MajorGridColor = Color.FromArgb(210, 210, 210);
            MinorGridColor = Color.FromArgb(240, 240, 240);

            // The array is sized from the table's row count, 40, so adding a row adds a plot
            // style.
            PlotSets = new PlotSet[_DefaultColors.GetLength(0)];
            for (int i = 0; i < PlotSets.Length; i++)
            {
                // Row i gives plot i+1, so plot 1 is (255, 0, 0). The styles differ only in
                // colour; each has Solid, 1 and EmptySquare.
                PlotSets[i] = new PlotSet(
                    Color.FromArgb(_DefaultColors[i, 0], _DefaultColors[i, 1], _DefaultColors[i, 2]),
                    eLineStyle.Solid, 1, ePointStyle.EmptySquare);
            }
        }
    }
}
