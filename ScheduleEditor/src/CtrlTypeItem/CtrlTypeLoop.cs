/*
 * Sets up the LOOP entry of eCtrlType, which uses only value slot five, labelled as the loop
 * number. It matches CtrlTypeCycle field for field apart from the type, the name and that label.
 * Every other slot, I Range, loop and sampling is switched off.
 */
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeLoop:CtrlTypeBase
    {
        private string Name = "LOOP";

        public CtrlTypeLoop()
        {
            _Type = eCtrlType.LOOP;
            _Tag = false;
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
            _Value5 = true;
            _Value5Text = "Loop No.";
            _IRange = false;
            _IRangeText = "";
            // The LOOP type has its own _Loop flag off, while types such as Current and Rest turn
            // it on.
            _Loop = false;
            _Sampling = false;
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
            // Only this getter returns a label; the others return empty strings to match the slots
            // that are off.
            return ScheduleEditor.Properties.Resources.Loop_No;
        }

        public override string GetIRangeText()
        {
            return "";
        }
    }
}
