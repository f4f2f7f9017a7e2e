/*
 * Sets up the VSCAN entry of eCtrlType with initial, middle and final potentials in V, a scan rate
 * in mV/s and a segment count. I Range and sampling are on and loop is off. Each potential slot
 * carries an option list of CommonPoint and Floating. Apart from its name, type and sampling flag,
 * it matches CtrlTypeCStepV in slots one to five; CtrlTypeCStepV adds a sixth slot.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeVScan:CtrlTypeBase
    {
        private string Name = "VSCAN";

        public CtrlTypeVScan()
        {
            _Type = eCtrlType.VSCAN;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Init. V";
            _Value1Unit = "V";
            _Option1 = true;
            // Three separate arrays are built rather than one shared array, so changing the
            // choices for one potential does not change the others.
            _Option1Type = new object[] { LantaDor.Sequence.eRefOption.CommonPoint, LantaDor.Sequence.eRefOption.Floating };
            _Value2 = true;
            _Value2Text = "Mid. V";
            _Value2Unit = "V";
            _Option2 = true;
            _Option2Type = new object[] { LantaDor.Sequence.eRefOption.CommonPoint, LantaDor.Sequence.eRefOption.Floating };
            _Value3 = true;
            _Value3Text = "Final V";
            _Value3Unit = "V";
            _Option3 = true;
            _Option3Type = new object[] { LantaDor.Sequence.eRefOption.CommonPoint, LantaDor.Sequence.eRefOption.Floating };
            _Value4 = true;
            _Value4Text = "Scan Rate";
            // The potentials are in V and the rate is in mV/s, so a rate of 50 covers 0.05 V each
            // second.
            _Value4Unit = "mV/s";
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
            return ScheduleEditor.Properties.Resources.Init_V;
        }

        public override string GetValue2Text()
        {
            return ScheduleEditor.Properties.Resources.Mid_V;
        }

        public override string GetValue3Text()
        {
            return ScheduleEditor.Properties.Resources.Final_V;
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
