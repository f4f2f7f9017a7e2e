/*
 * The shown subclass sets the protected flags and texts in its constructor. The step editor reads
 * them through the read-only properties and the Get…Text methods to decide which inputs, labels
 * and units to show for one control type.
 */
using LantaDor.Sequence;

namespace ScheduleEditor.CtrlTypeItem
{
    /// <summary>
    /// Describes which value, option, range, loop and sampling fields the step panel shows for one
    /// control type, with their labels and units. The subclasses fill the fields in their constructors.
    /// </summary>
    public abstract class CtrlTypeBase
    {
        protected eCtrlType _Type;
        /// <summary>
        /// Each bool tells whether the matching field is shown for this control type. The strings
        /// beside it are that field's label and unit.
        /// </summary>
        protected bool _Tag, _Index, _ReadOcp;
        protected bool _Value1, _Value2, _Value3, _Value4, _Value5, _Value6;
        protected string _Value1Text, _Value2Text, _Value3Text, _Value4Text, _Value5Text, _Value6Text;
        /// <summary>
        /// There is no _Value5Unit and no Value5Unit property, so the fifth value has a label but
        /// no unit.
        /// </summary>
        protected string _Value1Unit, _Value2Unit, _Value3Unit, _Value4Unit, _Value6Unit;
        protected bool _Option1, _Option2, _Option3;
        /// <summary>
        /// Choice lists for the option fields, left null where the option is hidden, as in
        /// CtrlTypeBza.
        /// </summary>
        protected object[] _Option1Type, _Option2Type, _Option3Type;
        protected bool _IRange, _Loop, _Sampling, _BzaSet;
        protected string _IRangeText;

        public eCtrlType Type { get { return _Type; } }
        public bool Tag { get { return _Tag; } }
        public bool Index { get { return _Index; } }
        public bool ReadOcp { get { return _ReadOcp; } }
        public bool Value1 { get { return _Value1; } }
        public bool Value2 { get { return _Value2; } }
        public bool Value3 { get { return _Value3; } }
        public bool Value4 { get { return _Value4; } }
        public bool Value5 { get { return _Value5; } }
        public bool Value6 { get { return _Value6; } }
        public string Value1Unit { get { return _Value1Unit; } }
        public string Value2Unit { get { return _Value2Unit; } }
        public string Value3Unit { get { return _Value3Unit; } }
        public string Value4Unit { get { return _Value4Unit; } }
        public string Value6Unit { get { return _Value6Unit; } }
        public bool Option1 { get { return _Option1; } }
        public bool Option2 { get { return _Option2; } }
        public bool Option3 { get { return _Option3; } }
        public object[] Option1Type { get { return _Option1Type; } }
        public object[] Option2Type { get { return _Option2Type; } }
        public object[] Option3Type { get { return _Option3Type; } }
        public bool IRange { get { return _IRange; } }
        public bool Loop { get { return _Loop; } }
        public bool Sampling { get { return _Sampling; } }
        public bool BzaSet { get { return _BzaSet; } }

        /// <summary>
        /// Each subclass returns its own labels. Only GetValue6Text has a default, which returns
        /// _Value6Text, so that field is used only when a subclass does not override it.
        /// </summary>
        public abstract string GetValue1Text();
        public abstract string GetValue2Text();
        public abstract string GetValue3Text();
        public abstract string GetValue4Text();
        public abstract string GetValue5Text();
        public abstract string GetIRangeText();

        public virtual string GetValue6Text()
        {
            return _Value6Text;
        }
    }
}
