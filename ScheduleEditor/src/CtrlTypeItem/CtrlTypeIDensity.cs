/*
 * Sets up the IDensity entry of eCtrlType with one value slot in amperes per square centimetre,
 * with I Range, loop and sampling on and no option lists. The getters return resource labels for
 * the first slot and for I Range.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeIDensity:CtrlTypeBase
    {
        private string Name = "I-Density";

        public CtrlTypeIDensity()
        {
            _Type = eCtrlType.IDensity;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            // The unit uses the single character ㎠ rather than the letters cm2, so any code that
            // compares or parses this unit text sees that one character.
            _Value1Unit = "A/㎠";
            _Option1 = false;
            _Option1Type = null;
            _Value2 = false;
            _Value2Text = "Inc.";
            _Value2Unit = "A/㎠";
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
        /// Uses the same Value resource as the C-Rate, Current and Memory types, so editing that
        /// resource relabels all of them.
        /// </summary>
        public override string GetValue1Text()
        {
            return ScheduleEditor.Properties.Resources.Value;
        }

        public override string GetValue2Text()
        {
            return ScheduleEditor.Properties.Resources.Inc;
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
