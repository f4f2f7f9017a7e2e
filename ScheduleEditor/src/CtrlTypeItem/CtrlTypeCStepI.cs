/*
 * Sets up the CSTEPI entry of eCtrlType and switches on value slots one to six plus I Range. Each
 * slot is in amperes except the scan rate, which is in mA/s, and the segment count, which has no
 * unit. Loop and sampling are off, and no slot carries an option list. Each getter returns the
 * matching resource label, and GetValue6Text covers the sixth slot.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeCStepI : CtrlTypeBase
    {
        private string Name = "CSTEPI";

        public CtrlTypeCStepI()
        {
            _Type = eCtrlType.CSTEPI;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Init. I";
            _Value1Unit = "A";
            _Option1 = false;
            _Option1Type = null;
            _Value2 = true;
            _Value2Text = "Mid. I";
            _Value2Unit = "A";
            _Option2 = false;
            _Option2Type = null;
            _Value3 = true;
            _Value3Text = "Final I";
            _Value3Unit = "A";
            _Option3 = false;
            _Option3Type = null;
            _Value4 = true;
            _Value4Text = "Scan Rate";
            _Value4Unit = "mA/s";
            // Slot five gets only an on flag and a label; no unit is assigned to it.
            _Value5 = true;
            _Value5Text = "Segment";
            _Value6 = true;
            _Value6Text = "Step Curr.";
            _Value6Unit = "A";
            _IRange = true;
            _IRangeText = "I Range";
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
            return ScheduleEditor.Properties.Resources.Init_I;
        }

        public override string GetValue2Text()
        {
            return ScheduleEditor.Properties.Resources.Mid_I;
        }

        public override string GetValue3Text()
        {
            return ScheduleEditor.Properties.Resources.Final_I;
        }

        public override string GetValue4Text()
        {
            return ScheduleEditor.Properties.Resources.Scan_Rate;
        }

        public override string GetValue5Text()
        {
            return ScheduleEditor.Properties.Resources.Segment;
        }

        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }

        /// <summary>
        /// Maps slot six to the StepCurr resource, in line with the Step Curr. literal and the A
        /// unit set in the constructor.
        /// </summary>
        public override string GetValue6Text()
        {
            return ScheduleEditor.Properties.Resources.StepCurr;
        }
    }
}
