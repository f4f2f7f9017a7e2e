/*
 * Sets up the LastVSCAN entry of eCtrlType, which keeps only a final potential in V in slot one
 * and a scan rate in mV/s in slot four. I Range, loop and sampling are on. Slots two, three and
 * five are off and return empty labels, and the final potential has no option list.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeLastVScan:CtrlTypeBase
    {
        private string Name = "LastVSCAN";

        public CtrlTypeLastVScan()
        {
            _Type = eCtrlType.LastVSCAN;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Final V";
            _Value1Unit = "V";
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
            // Slots two and three are skipped, so the scan rate keeps the same slot number as in
            // CtrlTypeVScan. The final potential moves from slot three there to slot one here.
            _Value4 = true;
            _Value4Text = "Scan Rate";
            _Value4Unit = "mV/s";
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
            return ScheduleEditor.Properties.Resources.Final_V;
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
            return ScheduleEditor.Properties.Resources.Scan_Rate;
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
