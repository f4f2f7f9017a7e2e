/*
 * Sets up the Current entry of eCtrlType with two value slots in amperes, a value and an
 * increment, plus I Range, loop and sampling. It is the one type among these that sets _Tag to
 * true. It is also the one whose first label is read from the resource class already in the
 * constructor.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeCurrent:CtrlTypeBase
    {
        private string Name = "Current";

        public CtrlTypeCurrent()
        {
            _Type = eCtrlType.Current;
            _Tag = true;
            _ReadOcp = false;
            _Value1 = true;
            // This is read once at construction, so the field keeps the label for the culture in
            // effect when the object was created. GetValue1Text, by contrast, reads the resource
            // again on every call.
            _Value1Text = ScheduleEditor.Properties.Resources.Value;
            _Value1Unit = "A";
            _Option1 = false;
            _Option1Type = null;
            _Value2 = true;
            _Value2Text = "Inc.";
            _Value2Unit = "A";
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
