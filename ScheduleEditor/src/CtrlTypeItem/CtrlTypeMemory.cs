/*
 * Sets up the Memory entry of eCtrlType with no value slot switched on and no option lists. I
 * Range and loop are on and sampling is off. It is the one type among these that sets _Index to
 * true.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeMemory:CtrlTypeBase
    {
        private string Name = "Memory";

        public CtrlTypeMemory()
        {
            _Type = eCtrlType.Memory;
            _Tag = false;
            _Index = true;
            _ReadOcp = false;
            _Value1 = false;
            _Value1Text = "";
            _Value1Unit = "";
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
            // I Range is on although no value slot is, so this type keeps only the range, loop and
            // index settings.
            _IRange = true;
            _IRangeText = "I Range";
            _Loop = true;
            _Sampling = false;
            _BzaSet = false;
        }

        public override string ToString()
        {
            return Name;
        }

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
