/*
 * Describes one step control type for the schedule editor. The constructor fills the inherited
 * flags, captions and units that say which of the five value slots, three option slots and the
 * current-range field the type uses. The overrides return the captions shown for them. Only value
 * slots 1 and 2 and the current range are switched on, with units A and V, and all three option
 * slots are off.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Constant current with a voltage limit: value is the current, value 2 the limit voltage.
    /// </summary>
    public class CtrlTypeCCCV : CtrlTypeBase
    {
        private string Name = "CCCV";

        public CtrlTypeCCCV()
        {
            _Type = eCtrlType.CCCV;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            _Value1Unit = "A";
            _Option1 = false;
            _Option1Type = null;
            _Value2 = true;
            _Value2Text = "Cell Volt.";
            _Value2Unit = "V";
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
        /// The captions come from the localized resources, not from the fixed English _Value1Text
        /// and _Value2Text set in the constructor, so the two can differ by language.
        /// </summary>
        public override string GetValue1Text()
        {
            return ScheduleEditor.Properties.Resources.Value;
        }

        public override string GetValue2Text()
        {
            return ScheduleEditor.Properties.Resources.CellVolt;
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

        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }
    }
}
