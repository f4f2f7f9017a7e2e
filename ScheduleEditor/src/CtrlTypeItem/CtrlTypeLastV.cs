/*
 * Defines the LASTV step type: one voltage value with current range, loop and sampling enabled.
 * The constructor fills the inherited fields with fixed English texts, and the getter overrides
 * return resource strings for display. Apart from using V as the unit, every flag matches LASTI.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Step with a single voltage value; unlike Voltage, it has no reference option.
    /// </summary>
    public class CtrlTypeLastV:CtrlTypeBase
    {
        /// <summary>
        /// This fixed text, not a resource, is what ToString returns.
        /// </summary>
        private string Name = "LASTV";

        public CtrlTypeLastV()
        {
            // Tag stays false here, while CtrlTypeVoltage, which also uses a V unit, sets it true.
            _Type = eCtrlType.LASTV;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            _Value1Unit = "V";
            // No reference option here, while CtrlTypeVoltage offers CommonPoint and Floating.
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
            // Value5 is off with empty text, so this type asks for no count field.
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
        /// Generic "Value" resource, shared by all the single-value types.
        /// </summary>
        public override string GetValue1Text()
        {
            return ScheduleEditor.Properties.Resources.Value;
        }

        /// <summary>
        /// Returns empty for the disabled Value2, like the other unused slots below.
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
        /// The non-empty I Range label matches _IRange being true, even though the setpoint is a
        /// voltage.
        /// </summary>
        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }
    }
}
