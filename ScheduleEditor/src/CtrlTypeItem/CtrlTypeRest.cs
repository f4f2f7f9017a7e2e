/*
 * Sets up the Rest entry of eCtrlType with no value slots, no option lists and no I Range, but
 * with loop and sampling on. It is the one type among these that sets _ReadOcp to true. Every text
 * getter returns an empty string, so neither a slot nor the range gets a label.
 */
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeRest:CtrlTypeBase
    {
        private string Name = "Rest";

        public CtrlTypeRest()
        {
            _Type = eCtrlType.Rest;
            _Tag = false;
            _ReadOcp = true;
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
            // _IRange is off here while loop and sampling stay on, so the type keeps only those
            // two settings plus the OCP read flag.
            _IRange = false;
            _IRangeText = "";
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
            return "";
        }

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

        public override string GetIRangeText()
        {
            return "";
        }
    }
}
