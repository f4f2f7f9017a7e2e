using System.Collections.Generic;
using System.Drawing;
using NationalInstruments.UI;

namespace DataManager.CommClass
{
    /// <summary>
    /// How one quantity is shown on a graph axis. Name[0] is the quantity's name (the key of the
    /// graph's axis lists) and Name[1] its unit in the current mode: quantities per cell weight
    /// (Specific) or per electrode area (Density) take "/g" or "/cm²" after their unit. The name
    /// "None" is the hidden axis.
    /// </summary>
    public class AxisFormat
    {
        // Unit of each quantity; a quantity marked true is divided by the weight or area outside
        // Normal mode.
        private static readonly Dictionary<string, KeyValuePair<string, bool>> _Units = new Dictionary<string, KeyValuePair<string, bool>>()
        {
            { "Ch Q", new KeyValuePair<string, bool>("Ah", true) },
            { "Dch Q", new KeyValuePair<string, bool>("Ah", true) },
            { "Accumulate Q", new KeyValuePair<string, bool>("Ah", true) },
            { "Ch P", new KeyValuePair<string, bool>("W", true) },
            { "Dch P", new KeyValuePair<string, bool>("W", true) },
            { "Ch Wh", new KeyValuePair<string, bool>("Wh", true) },
            { "Dch Wh", new KeyValuePair<string, bool>("Wh", true) },
            { "Accumulate Wh", new KeyValuePair<string, bool>("Wh", true) },
            { "Coulomb Eff.", new KeyValuePair<string, bool>("%", false) },
            { "Energy Eff.", new KeyValuePair<string, bool>("%", false) },
            { "Min V", new KeyValuePair<string, bool>("V", false) },
            { "Max V", new KeyValuePair<string, bool>("V", false) },
            { "Ch Vavg", new KeyValuePair<string, bool>("V", false) },
            { "Dch Vavg", new KeyValuePair<string, bool>("V", false) },
            { "Vavg", new KeyValuePair<string, bool>("V", false) },
            { "Eref", new KeyValuePair<string, bool>("V", false) },
            { "I", new KeyValuePair<string, bool>("A", false) },
            { "|Q|", new KeyValuePair<string, bool>("Ah", true) },
            { "Power", new KeyValuePair<string, bool>("W", true) },
            { "Zre", new KeyValuePair<string, bool>("Ω", false) },
            { "-Zim", new KeyValuePair<string, bool>("Ω", false) },
            { "|Z|", new KeyValuePair<string, bool>("Ω", false) },
            { "Phase", new KeyValuePair<string, bool>("°", false) },
            { "Frequency", new KeyValuePair<string, bool>("Hz", false) },
        };

        private readonly string _BaseUnit;
        private readonly bool _PerUnit;

        public string[] Name { get; private set; }
        public Color AxisColor { get; set; }
        public FormatStringMode GraphFormatStringMode { get; set; }
        public string GraphFormatString { get; set; }
        public bool MinorGridVisible { get; set; }
        public ScaleType ScaleType { get; set; }
        public bool Inverted { get; set; }
        public bool Visible { get; set; }

        public AxisFormat(string name, bool unitC)
        {
            KeyValuePair<string, bool> unit;
            if (!_Units.TryGetValue(name, out unit))
            {
                unit = new KeyValuePair<string, bool>(string.Empty, false);
            }
            // Charge is in coulombs when the option asks for it.
            _BaseUnit = (unitC && unit.Key == "Ah") ? "C" : unit.Key;
            _PerUnit = unit.Value;

            Name = new string[] { name, _BaseUnit };
            AxisColor = Color.FromArgb(69, 69, 69);
            GraphFormatStringMode = FormatStringMode.Standard;
            GraphFormatString = (name == "Cycle No.") ? "F0" : "G5";
            MinorGridVisible = false;
            ScaleType = ScaleType.Linear;
            Inverted = false;
            Visible = (name != "None");
        }

        /// <summary>
        /// True when the quantity is divided by the weight or area outside Normal mode.
        /// </summary>
        public static bool IsPerUnit(string name)
        {
            KeyValuePair<string, bool> unit;
            return _Units.TryGetValue(name, out unit) && unit.Value;
        }

        public void SetCurrentMode(eCurrentMode mode)
        {
            string unit = _BaseUnit;
            if (_PerUnit)
            {
                if (mode == eCurrentMode.Specific)
                {
                    unit += "/g";
                }
                else if (mode == eCurrentMode.Density)
                {
                    unit += "/cm²";
                }
            }
            Name[1] = unit;
        }

        /// <summary>
        /// The axis caption: the name with its unit, e.g. "Ch Q (Ah/g)".
        /// </summary>
        public string GetCaption()
        {
            return string.IsNullOrEmpty(Name[1]) ? Name[0] : string.Format("{0} ({1})", Name[0], Name[1]);
        }

        public override string ToString()
        {
            return Name[0];
        }
    }
}
