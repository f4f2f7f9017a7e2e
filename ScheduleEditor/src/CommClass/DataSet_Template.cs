/*
 * Defines the fixed list of selectable current ranges: RangeItemSet fills RangeItemList with six
 * RangeItem entries, and each RangeItem turns its Index and Value into a display label.
 */
using System;
using System.Collections.Generic;

using CommonLib;

namespace ScheduleEditor.CommClass
{
    [Serializable]
    public class RangeItem
    {
        public int Index { get; set; }
        public double Value { get; set; }

        public RangeItem(int index, double value)
        {
            Index = index;
            Value = value;
        }

        public override string ToString()
        {
            // The label depends on Index, not Value, so index 0 always reads "Auto"; any higher
            // index formats Value through CoTypeString.ToEngineeringNotation with "A".
            string ret = "Auto";
            if (Index > 0)
            {
                ret = CoTypeString.ToEngineeringNotation(Value, "", "A", 0);
            }
            return ret;
        }
    }

    [Serializable]
    public class RangeItemSet
    {
        public List<RangeItem> RangeItemList { get; set; }

        public RangeItemSet()
        {
            RangeItemList = new List<RangeItem>();
            RangeItemList.Add(new RangeItem(0, 0));         // Auto
            RangeItemList.Add(new RangeItem(1, 1));         // 1 A
            RangeItemList.Add(new RangeItem(2, 0.1));       // 100 mA
            RangeItemList.Add(new RangeItem(3, 0.01));      // 10 mA
            RangeItemList.Add(new RangeItem(4, 0.001));     // 1 mA
            RangeItemList.Add(new RangeItem(5, 0.0001));     // 0.1 mA
        }
    }
}
