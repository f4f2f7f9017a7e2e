/*
 * Defines the Voltage step type: a value in volts with a reference option, plus an increment in
 * volts. Current range, loop and sampling are on. The constructor writes every inherited flag,
 * text and unit, and the getters return localized labels for Value1, Value2 and the current range
 * and empty strings for the rest.
 */
using System;
using AlbelioData;
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Constant voltage step with a reference option and an increment; Tag is set, as for Current.
    /// </summary>
    public class CtrlTypeVoltage:CtrlTypeBase
    {
        /// <summary>
        /// ToString returns this text as it is, without localization.
        /// </summary>
        private string Name = "Voltage";

        public CtrlTypeVoltage()
        {
            _Type = eCtrlType.Voltage;
            // Tag is true here and in CtrlTypeCurrent, the two types that also enable an increment
            // in Value2.
            _Tag = true;
            _ReadOcp = false;
            _Value1 = true;
            _Value1Text = "Value";
            _Value1Unit = "V";
            _Option1 = true;
            // Only Value1 offers a reference choice; the increment has none.
            _Option1Type = new object[] { LantaDor.Sequence.eRefOption.CommonPoint, LantaDor.Sequence.eRefOption.Floating };
            _Value2 = true;
            _Value2Text = "Inc.";
            _Value2Unit = "V";
            _Option2 = false;
            // Option2Type is null to match Option2 being off; only Option1 gets the two-choice
            // array.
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
            // Loop stays on here, unlike the scan and staircase voltage types.
            _Loop = true;
            _Sampling = true;
            _BzaSet = false;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Localized label for the fixed "Value" text.
        /// </summary>
        public override string GetValue1Text()
        {
            return ScheduleEditor.Properties.Resources.Value;
        }

        /// <summary>
        /// The localized increment label for the enabled Value2.
        /// </summary>
        public override string GetValue2Text()
        {
            return ScheduleEditor.Properties.Resources.Inc;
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

        /// <summary>
        /// Returns the I Range resource to match _IRange being true.
        /// </summary>
        public override string GetIRangeText()
        {
            return ScheduleEditor.Properties.Resources.I_Range;
        }
    }
}
