/*
 * Sets up the ISCAN entry of eCtrlType with initial, middle and final currents in A, a scan rate
 * in mA/s and a segment count. I Range and sampling are on and loop is off. Its first five slots
 * match CtrlTypeCStepI, but it has no sixth slot and turns sampling on. Unlike CtrlTypeVScan, no
 * slot offers an option list.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeIScan:CtrlTypeBase
    {
        private string Name = "ISCAN";

        public CtrlTypeIScan()
        {
            _Type = eCtrlType.ISCAN;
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
            // The rate is in mA/s while the currents are in A. A rate of 1 therefore moves the
            // current by 0.001 A each second.
            _Value4Unit = "mA/s";
            _Value5 = true;
            _Value5Text = "Segment";
            _IRange = true;
            _IRangeText = "I Range";
            _Loop = false;
            _Sampling = true;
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
    }
}
