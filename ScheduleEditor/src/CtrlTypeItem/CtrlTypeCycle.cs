/*
 * Sets up the CYCLE entry of eCtrlType, which uses only value slot five, labelled as the cycle
 * number. Every other value slot, option list, I Range, loop and sampling is switched off. Each
 * getter except GetValue5Text returns an empty string.
 */
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeCycle:CtrlTypeBase
    {
        private string Name = "CYCLE";

        public CtrlTypeCycle()
        {
            _Type = eCtrlType.CYCLE;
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
            // No unit is assigned to slot five, so the cycle count carries only a label.
            _Value5 = true;
            _Value5Text = "Cycle No.";
            _IRange = false;
            _IRangeText = "";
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
            return ScheduleEditor.Properties.Resources.Cycle_No; ;
        }

        /// <summary>
        /// Returns an empty label because _IRange is off for this type.
        /// </summary>
        public override string GetIRangeText()
        {
            return "";
        }
    }
}
