/*
 * Describes the Load step type as one value in ohms. The constructor sets every inherited flag,
 * text and unit, and the overrides supply localized labels for the enabled fields. Its layout
 * matches the other single-value setpoint types: Value1, current range, loop and sampling on,
 * everything else off.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Resistive load step, with its value in ohms.
    /// </summary>
    public class CtrlTypeLoad:CtrlTypeBase
    {
        /// <summary>
        /// The fixed name given by ToString, which the UI language does not change.
        /// </summary>
        private string Name = "Load";

        public CtrlTypeLoad()
        {
            // Every field after this one is written explicitly, so none keeps the value the base
            // constructor gave it.
            _Type = eCtrlType.Load;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            // The unit is the Ω symbol, so files that store this text must keep non-ASCII
            // characters.
            _Value1Unit = "Ω";
            _Option1 = false;
            _Option1Type = null;
            _Value2 = false;
            _Value2Text = "";
            _Value2Unit = "";
            _Option2 = false;
            _Option2Type = null;
            _Value3 = false;
            _Value3Text = "";
            _Value3Unit = "";
            _Option3 = false;
            _Option3Type = null;
            _Value4 = false;
            _Value4Text = "";
            _Value4Unit = "";
            _Value5 = false;
            _Value5Text = "";
            // Current range stays enabled for this resistive setpoint, the same as for the current
            // and voltage types.
            _IRange = true;
            _IRangeText = "I Range";
            _Loop = true;
            _Sampling = true;
            _BzaSet = false;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The localized label replaces the fixed "Value" text for display.
        /// </summary>
        public override string GetValue1Text()
        {
            return ScheduleEditor.Properties.Resources.Value;
        }

        /// <summary>
        /// Returns an empty label for each disabled slot, from Value2 through Value5.
        /// </summary>
        public override string GetValue2Text()
        {
            return "";
        }

        public override string GetValue3Text()
        {
            return "";
        }

        public override string GetValue4Text()
        {
            return "";
        }

        public override string GetValue5Text()
        {
            return "";
        }

        /// <summary>
        /// The localized label for the enabled I Range setting.
        /// </summary>
        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }

    }
}
