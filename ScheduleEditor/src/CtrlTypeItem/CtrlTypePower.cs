/*
 * Defines the Power step type: one value in watts, with current range, loop and sampling on and no
 * reference option or increment. The constructor writes all the inherited fields with fixed
 * English text. The getters return resource labels for the enabled fields and empty strings for
 * the others.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Constant power step, with its value in watts.
    /// </summary>
    public class CtrlTypePower:CtrlTypeBase
    {
        /// <summary>
        /// ToString shows this fixed text; it is never localized.
        /// </summary>
        private string Name = "Power";

        public CtrlTypePower()
        {
            // The base constructor has already run, so these assignments replace its values, false
            // and empty ones included.
            _Type = eCtrlType.Power;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            // The unit is the word "Watt" rather than the symbol W.
            _Value1Unit = "Watt";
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
            // Value5 has no unit field to clear, unlike Value1 to Value4.
            _Value5 = false;
            _Value5Text = "";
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
        /// The localized label replaces the fixed English text.
        /// </summary>
        public override string GetValue1Text()
        {
            return ScheduleEditor.Properties.Resources.Value;
        }

        /// <summary>
        /// This returns empty because Value2 is off in the constructor.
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
        /// The localized label for the enabled current range.
        /// </summary>
        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }

    }
}
