/*
 * Sets up the CSTEPV entry of eCtrlType. Slots one to three hold potentials in V, slot four holds
 * a scan rate in mV/s, and slot five holds a segment count; slot six is also on. Each of the first
 * three slots gets an option list of reference choices, CommonPoint and Floating. Loop and
 * sampling are off and I Range is on.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeCStepV : CtrlTypeBase
    {
        private string Name = "CSTEPV";

        public CtrlTypeCStepV()
        {
            _Type = eCtrlType.CSTEPV;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Init. V";
            _Value1Unit = "V";
            _Option1 = true;
            // Each option slot gets its own new array, so changing the choices for one slot leaves
            // the other two unchanged. Within each array, CommonPoint comes first and Floating
            // second.
            _Option1Type = new object[] {LantaDor.Sequence.eRefOption.CommonPoint,LantaDor.Sequence.eRefOption.Floating};
            _Value2 = true;
            _Value2Text = "Mid. V";
            _Value2Unit = "V";
            _Option2 = true;
            _Option2Type = new object[] {LantaDor.Sequence.eRefOption.CommonPoint,LantaDor.Sequence.eRefOption.Floating};
            _Value3 = true;
            _Value3Text = "Final V";
            _Value3Unit = "V";
            _Option3 = true;
            _Option3Type = new object[] { LantaDor.Sequence.eRefOption.CommonPoint, LantaDor.Sequence.eRefOption.Floating };
            _Value4 = true;
            _Value4Text = "Scan Rate";
            _Value4Unit = "mV/s";
            _Value5 = true;
            _Value5Text = "Segment";
            _Value6 = true;
            _Value6Text = "Step Curr.";
            _Value6Unit = "V";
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

        /// <summary>
        /// The labels come from the resource class, not from the Init. V style literals above, so
        /// they can differ by culture.
        /// </summary>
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

        public override string GetValue6Text()
        {
            return ScheduleEditor.Properties.Resources.StepPot;
        }
    }
}
