using System.Collections.Generic;

namespace CommonLib
{
    public static class CoStringFilter
    {
        /// <summary>
        /// Channel range text as the user types it, numbers from 1 ("1-4,7"), to 0-based channel indexes
        /// ([0,1,2,3,6]), ascending without repeats. Parts that are not numbers or ranges are skipped.
        /// </summary>
        public static List<int> GetFilterIndexListII(string text)
        {
            SortedSet<int> set = new SortedSet<int>();
            foreach (string part in (text ?? string.Empty).Split(','))
            {
                string[] ends = part.Split('-');
                int from, to;
                if (ends.Length == 1 && int.TryParse(ends[0], out from))
                    to = from;
                else if (ends.Length != 2 || !int.TryParse(ends[0], out from) || !int.TryParse(ends[1], out to))
                    continue;
                for (int ch = from; ch <= to; ch++)
                    if (ch >= 1)
                        set.Add(ch - 1);
            }
            return new List<int>(set);
        }
    }
}
