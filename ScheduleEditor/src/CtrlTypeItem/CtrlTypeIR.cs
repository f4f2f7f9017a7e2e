/*
 * Sets up the IR entry of eCtrlType. Slots one and two hold an offset current Io and an amplitude
 * in A, slot three a duration in msec, and slot five a pulse count. I Range and loop are on,
 * sampling is off, and no option lists are used.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeIR:CtrlTypeBase
    {
        private string Name = "IR";

        public CtrlTypeIR()
        {
            _Type = eCtrlType.IR;
            _Tag = false;
            // _Index is assigned explicitly here as false, while CtrlTypeMemory sets it true.
            _Index = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Io";
            _Value1Unit = "A";
            _Option1 = false;
            _Option1Type = null;
            _Value2 = true;
            _Value2Text = "Amplitude";
            _Value2Unit = "A";
            _Option2 = false;
            _Option2Type = null;
            _Value3 = true;
            _Value3Text = "Duration";
            _Value3Unit = "msec";
            _Option3 = false;
            _Option3Type = null;
            _Value4 = false;
            _Value4Text = "";
            _Value4Unit = "";
            _Value5 = true;
            _Value5Text = "Pulse No.";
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
            return ScheduleEditor.Properties.Resources.Ioffset;
        }

        public override string GetValue2Text()
        {
            return ScheduleEditor.Properties.Resources.Amplitude;
        }

        public override string GetValue3Text()
        {
            return ScheduleEditor.Properties.Resources.Duration;
        }

        public override string GetValue4Text()
        {
            return "";
        }

        public override string GetValue5Text()
        {
            // Slot five holds the pulse count, labelled from the PulseNo resource, and has no
            // unit.
            return ScheduleEditor.Properties.Resources.PulseNo;
        }

        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }
    }
}
