/*
 * Sets up the CRATE entry of eCtrlType. The constructor fills the inherited fields so that only
 * the first value slot is on, with unit C, along with the I Range, loop and sampling flags. The
 * text getters return resource labels for the slots that are on and empty strings for the slots
 * that are off.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    public class CtrlTypeCRate:CtrlTypeBase
    {
        /// <summary>
        /// Only ToString reads this label, so changing it changes what is displayed for the object
        /// but leaves _Type as it is.
        /// </summary>
        private string Name = "C-Rate";

        public CtrlTypeCRate()
        {
            _Type = eCtrlType.CRATE;
            _Tag = false;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            _Value1Unit = "C";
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

        /// <summary>
        /// Reads the label from the resource class rather than returning the literal stored in
        /// _Value1Text. The text shown therefore follows the culture the resources resolve to.
        /// </summary>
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
