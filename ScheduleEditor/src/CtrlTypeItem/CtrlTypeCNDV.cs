/*
 * Describes a step control type with one potential setpoint. Value slot 1 is active in volts,
 * option slot 1 offers a choice of reference, and the current-range field is on. Slots 2 to 5 and
 * the other option slots stay off. The caption overrides return localized text for slot 1 and the
 * current range, and empty text elsewhere.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Conditioning step that holds a potential against its reference.
    /// </summary>
    public class CtrlTypeCNDV : CtrlTypeBase
    {
        private string Name = "CNDV";

        public CtrlTypeCNDV()
        {
            _Type = eCtrlType.CNDV;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            _Value1Unit = "V";
            _Option1 = true;
            // Of the four step types here, only this one switches an option slot on. Its choices
            // are eRefOption.Eref and eRefOption.Eoc, which differ from the Vref and Vappl choices
            // the CPR form offers for its potentials.
            _Option1Type = new object[] { eRefOption.Eref, eRefOption.Eoc };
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
            return ScheduleEditor.Properties.Resources.I_Range;
        }
    }
}
